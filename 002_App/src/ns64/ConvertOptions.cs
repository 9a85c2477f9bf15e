namespace ns64
{
	/// <summary>
	/// How an export writes its files: at the data's real addresses (realOffsets), with gaps filled by
	/// filler.
	/// </summary>
	internal sealed class ConvertOptions
	{
		internal bool realOffsets;

		internal byte filler = byte.MaxValue;
	}
}
