/// <summary>
/// Stage kinds; Tutorial is 0 and therefore the default value.
/// </summary>
public enum StageType
{
	Tutorial,
	Normal,
	Practice,
	SudenDeath
}
