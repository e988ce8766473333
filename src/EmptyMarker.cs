/// <summary>
/// Internal class with no state; only its parameterless constructor exists.
/// </summary>
internal class EmptyMarker
{
	public EmptyMarker()
	{
	}
}
