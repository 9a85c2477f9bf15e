namespace ns60
{
	/// <summary>
	/// One memory segment of a controller: its start address and its bytes.
	/// </summary>
	internal sealed class ModuleEntry
	{
		internal readonly uint address;

		internal readonly byte[] data;

		public ModuleEntry(uint address, byte[] data)
		{
			this.address = address;
			this.data = data;
		}
	}
}
