/// <summary>
/// Game modes numbered 0 to 3; None is explicitly 5, leaving 4 unnamed.
/// </summary>
public enum GameMode
{
	Normal,
	Kids,
	Endless,
	BabyMode,
	None = 5
}
