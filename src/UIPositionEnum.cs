/// <summary>
/// UI positions; Starting is 0, then A, B and C follow.
/// </summary>
public enum UIPositionEnum
{
	Starting,
	A,
	B,
	C
}
