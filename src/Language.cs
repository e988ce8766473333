/// <summary>
/// Twelve language codes; PL is 0, so an unset Language reads as PL.
/// </summary>
public enum Language
{
	PL,
	EN,
	DE,
	ES,
	FR,
	IT,
	JA,
	KO,
	NL,
	PT,
	RU,
	ZH
}
