/// <summary>
/// Maps a float parameter t to a float result through one method.
/// </summary>
public interface IInterpolation
{
	float Calculate(float t);
}
