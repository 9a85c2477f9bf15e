namespace ns60
{
	/// <summary>
	/// The licence memory of a current interface: its licence area (class1220_0) and the mode it
	/// keeps licences in.
	/// </summary>
	internal sealed class InterfaceMemory
	{
		internal readonly MemoryArea class1220_0 = new MemoryArea();

		internal Enum61 enum61_0;

		/// <summary>const_1 while the interface's licences wait for a resync.</summary>
		internal Enum25 enum25_0;
	}

	/// <summary>
	/// Whether an interface's licences wait for a resync (const_1) or not (const_0).
	/// </summary>
	internal enum Enum25
	{
		const_0,
		const_1
	}

	/// <summary>
	/// One area of an interface's memory: its data, its licence block, and its state.
	/// </summary>
	internal sealed class MemoryArea
	{
		internal byte[] byte_0 = new byte[0];

		internal byte[] byte_1 = new byte[0];

		internal Enum55 enum55_0;
	}

	/// <summary>
	/// How an interface keeps licences: const_0 with credits, const_1 with licences only.
	/// </summary>
	internal enum Enum61
	{
		const_0,
		const_1
	}

	/// <summary>
	/// The state of a memory area: const_0 in step with the licence service, const_1 changed
	/// since.
	/// </summary>
	internal enum Enum55
	{
		const_0,
		const_1
	}

	/// <summary>
	/// Firmware for an interface, as the licence service sends it.
	/// </summary>
	internal sealed class Class914
	{
		internal readonly byte[] byte_0;

		public Class914(byte[] image)
		{
			this.byte_0 = image;
		}
	}
}
