/// <summary>
/// realtime is zero and is the default for an unset field.
/// </summary>
public enum LightRendering
{
	realtime,
	lightmapping
}
