/// <summary>
/// Six tutorial steps numbered 0 to 5, then None as 6.
/// </summary>
public enum TutorialStage
{
	Tutorial1,
	Tutorial2,
	Tutorial3,
	Tutorial4,
	Tutorial5,
	Tutorial6,
	None
}
