namespace ns49
{
	/// <summary>
	/// How an item window shows a comparison tune: const_0 none, const_1 its values, const_2
	/// the difference to it, const_3 the difference in percent.
	/// </summary>
	internal enum EditMode
	{
		const_0,
		const_1,
		const_2,
		const_3
	}
}
