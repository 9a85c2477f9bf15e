/*
 * A byte-array BufferQueue built with 34, capacity 1000, threshold 200.
 */
namespace App.Control
{
    using Operands;

    internal sealed class ControlBuffer : BufferQueue<byte[]>
	{
		public ControlBuffer() : base(34)
		{
			this.SetCapacity(1000);
			this.SetThreshold(200);
		}
	}
}
