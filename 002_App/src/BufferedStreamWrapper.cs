/// <summary>
/// Fills BlockBuffer3 state from a stream processor, sizing bufferBytes from that processor's
/// __n05e0d3196026db5ec0afc77c result, setting the offset to zero and keeping the owner.
/// </summary>
internal sealed class BufferedStreamWrapper : BlockBuffer3
{
	private readonly IStreamOwner2 owner;

	public BufferedStreamWrapper(IStreamProcessor3 emailMessage, IStreamOwner2 assertion)
	{
		aljs = emailMessage;
		owner = assertion;
		bufferBytes = new byte[emailMessage.__n05e0d3196026db5ec0afc77c()];
		bufferOffset = 0;
	}
}
