/// <summary>
/// Lowercase names; string comparisons against these names are case sensitive.
/// </summary>
public enum LightMode
{
	all,
	half,
	quarter,
	three,
	shooting
}
