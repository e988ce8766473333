/// <summary>
/// Kick states numbered 0 to 4; Off is 0 and so the default.
/// </summary>
public enum KickState
{
	Off,
	WaitForKick,
	ReadTouch,
	Kick,
	End
}
