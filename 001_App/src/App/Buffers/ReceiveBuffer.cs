/*
 * A byte-array BufferQueue built with 26, capacity 1000, threshold 200.
 */
namespace App.Buffers
{
    using Operands;

    internal sealed class ReceiveBuffer : BufferQueue<byte[]>
	{
		public ReceiveBuffer() : base(26)
		{
			this.SetCapacity(1000);
			this.SetThreshold(200);
		}
	}
}
