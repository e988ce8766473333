/// <summary>
/// Game types; SudenDeath is 0, so it is the default, not None.
/// </summary>
public enum GameType
{
	SudenDeath,
	TimeAttack,
	Classic,
	Practice,
	None
}
