namespace ns5
{
	/// <summary>
	/// A list entry: the value it stands for and the text shown for it.
	/// </summary>
	internal sealed class ListItem<T>
	{
		private readonly T value;

		private readonly string text;

		public ListItem(T value, string text)
		{
			this.value = value;
			this.text = text;
		}

		public override string ToString()
		{
			return this.text;
		}
	}
}
