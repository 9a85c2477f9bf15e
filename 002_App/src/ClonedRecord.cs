internal sealed class ClonedRecord : DigestBase
{
	/// <summary>
	/// Takes Words64 from the source record; whether this copies or shares depends on that
	/// property.
	/// </summary>
	public ClonedRecord(DigestBase source)
	{
		base.Words64 = source.Words64;
	}
}
