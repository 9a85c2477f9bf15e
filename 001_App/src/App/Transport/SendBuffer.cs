/*
 * A byte-array BufferQueue built with 33, capacity 1000, threshold 200.
 */
namespace App.Transport
{
    using Operands;

    internal sealed class SendBuffer : BufferQueue<byte[]>
	{
		public SendBuffer() : base(33)
		{
			this.SetCapacity(1000);
			this.SetThreshold(200);
		}
	}
}
