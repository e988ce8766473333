/// <summary>
/// Two build variants; FREE is 0 and therefore the default value.
/// </summary>
public enum VersionType
{
	FREE,
	HD
}
