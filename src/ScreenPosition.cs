/// <summary>
/// left is zero, so an unset position reads as left.
/// </summary>
public enum ScreenPosition
{
	left,
	right
}
