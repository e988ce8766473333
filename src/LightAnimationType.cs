/// <summary>
/// Values are implicit from zero; keep order stable if stored as numbers.
/// </summary>
public enum LightAnimationType
{
	RotateSingleCircle,
	RectStatic,
	RectRotating,
	Shooting
}
