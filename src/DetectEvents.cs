/// <summary>
/// Two touch detection modes; Pressed is 0 and therefore the default.
/// </summary>
public enum DetectEvents
{
	Pressed,
	PressedAndOver
}
