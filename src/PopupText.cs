/// <summary>
/// Names the popup's title, text, yes and no parts.
/// </summary>
public enum PopupText
{
	title,
	text,
	yes,
	no
}
