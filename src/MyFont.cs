/// <summary>
/// Five font choices; SoccerBigRed is 0 and therefore the default value.
/// </summary>
public enum MyFont
{
	SoccerBigRed,
	SoccerSmallRed,
	SoccerSmallBlack,
	SoccerPoints,
	SoccerUI
}
