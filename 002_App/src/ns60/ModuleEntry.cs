namespace ns60
{
	/// <summary>
	/// One memory segment of a controller: its start address and its bytes.
	/// </summary>
	internal sealed class ModuleEntry
	{
		internal readonly uint uint_0;

		internal readonly byte[] byte_0;

		public ModuleEntry(uint address, byte[] data)
		{
			this.uint_0 = address;
			this.byte_0 = data;
		}
	}
}
