namespace ns64
{
	/// <summary>
	/// How an export writes its files: at the data's real addresses (bool_0), with gaps filled by
	/// byte_0.
	/// </summary>
	internal sealed class ConvertOptions
	{
		internal bool realOffsets;

		internal byte filler = byte.MaxValue;
	}
}
