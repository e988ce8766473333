/// <summary>
/// Four curve kinds; Linear is 0 and therefore the default value.
/// </summary>
public enum Interpolation
{
	Linear,
	SCurve,
	Square,
	SquareRoot
}
