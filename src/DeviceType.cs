/// <summary>
/// Five device models numbered 0 to 4 in the order listed.
/// </summary>
public enum DeviceType
{
	iPhone3GS,
	iPhone4,
	iPad1,
	iPad2,
	iPad3
}
