/// <summary>
/// Selectors for custom text slots; None is 0, so an unset field means no custom text.
/// </summary>
public enum CustomText
{
	None,
	NamesTexts,
	ScoresTexts,
	PointsValue,
	PlayersName,
	YourHighScoreValue,
	LevelPlusNumber,
	GameCenter,
	Restore,
	HighScoresSelected,
	Tutorial1,
	Tutorial2,
	Tutorial3,
	TutorialAdditionalPoints,
	WorldRank,
	WorldRankValue
}
