namespace ns45
{
	/// <summary>
	/// A selector's values as the table windows list them.
	/// </summary>
	internal sealed class ItemList<T>
	{
		internal readonly T[] items;

		public ItemList(T[] items)
		{
			this.items = items;
		}
	}
}
