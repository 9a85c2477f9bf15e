using ns15;

namespace ns7
{
	/// <summary>
	/// A master controller of an open tune and its slave (null when it has none).
	/// </summary>
	internal sealed class ItemPair
	{
		internal readonly DataModel master;

		internal readonly DataModel slave;

		public ItemPair(DataModel master, DataModel slave)
		{
			this.master = master;
			this.slave = slave;
		}
	}
}
