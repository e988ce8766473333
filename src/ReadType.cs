/// <summary>
/// Hit reading modes; OnlyFirstHit is 0 and therefore the default value.
/// </summary>
public enum ReadType
{
	OnlyFirstHit,
	AllHitedObjects
}
