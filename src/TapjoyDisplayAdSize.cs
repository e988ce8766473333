using System.ComponentModel;


/// <summary>
/// Three banner sizes, each tagged with a Description holding its width-by-height string.
/// </summary>
public enum TapjoyDisplayAdSize
{
	[Description("320x50")]
	SIZE_320X50,
	[Description("640x100")]
	SIZE_640X100,
	[Description("768x90")]
	SIZE_768X90
}
