using ns15;

namespace ns7
{
	/// <summary>
	/// A master controller of an open tune and its slave (null when it has none).
	/// </summary>
	internal sealed class ItemPair
	{
		internal readonly DataModel class23_0;

		internal readonly DataModel class23_1;

		public ItemPair(DataModel master, DataModel slave)
		{
			this.class23_0 = master;
			this.class23_1 = slave;
		}
	}
}
