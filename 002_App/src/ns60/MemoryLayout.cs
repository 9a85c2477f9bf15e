namespace ns60
{
	/// <summary>
	/// The interface's counters: licences used, credits left, licences held.
	/// </summary>
	internal sealed class MemoryLayout
	{
		private readonly uint used;

		private readonly uint credits;

		private readonly uint held;

		public MemoryLayout(uint used, uint credits, uint held)
		{
			this.used = used;
			this.credits = credits;
			this.held = held;
		}

		internal uint method_0()
		{
			return this.used;
		}

		internal uint method_2()
		{
			return this.credits;
		}

		internal uint method_4()
		{
			return this.held;
		}
	}
}
