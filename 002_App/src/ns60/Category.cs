namespace ns60
{
	/// <summary>
	/// The licence block categories of an earlier interface.
	/// </summary>
	internal sealed class Category
	{
		internal static readonly Category class2567_1 = new Category(1);

		internal static readonly Category class2567_2 = new Category(2);

		internal static readonly Category class2567_3 = new Category(3);

		internal readonly byte byte_0;

		private Category(byte number)
		{
			this.byte_0 = number;
		}
	}
}
