/// <summary>
/// Sound selectors; None is last (2), so the default is PilkaOdBramki.
/// </summary>
public enum SoundType
{
	PilkaOdBramki,
	PilkaOdSiatki,
	None
}
