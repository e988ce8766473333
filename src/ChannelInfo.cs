/// <summary>
/// Pairs a short type code with an unsigned 64-bit size as a value type.
/// </summary>
public struct ChannelInfo
{
	public short type;

	public ulong size;
}
