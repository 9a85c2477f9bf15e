/*
 * Declares three static unit definitions. The first takes only a code and two strings from
 * pir.doai, while the other two also take a pair of double-to-double functions and a trailing 0.
 * ToString delegates to a generated member.
 */
using System;
internal readonly partial struct FieldTypeDescriptor : IComparable2<FieldTypeDescriptor>, Handler
{
	public static readonly UnitDefinition<FieldTypeDescriptor> typeOneDescriptor = new UnitDefinition<FieldTypeDescriptor>(UnitCode.TypeOne, pir.doai(708738063), pir.doai(326182732));

	/// <summary>
	/// The function targets are methods on the shared SingletonHolder instance, as in the next
	/// definition.
	/// </summary>
	public static readonly UnitDefinition<FieldTypeDescriptor> typeTwoDescriptor = new UnitDefinition<FieldTypeDescriptor>(UnitCode.TypeTwo, pir.doai(1996154787), pir.doai(757773801), new Func<double, double>(SingletonHolder.instance.bxxj), new Func<double, double>(SingletonHolder.instance.bxxk), 0);

	public static readonly UnitDefinition<FieldTypeDescriptor> typeThreeDescriptor = new UnitDefinition<FieldTypeDescriptor>(UnitCode.TypeThree, pir.doai(1345185408), pir.doai(1836910797), new Func<double, double>(SingletonHolder.instance.bxxl), new Func<double, double>(SingletonHolder.instance.bxxm), 0);

	public override string ToString()
	{
		return __nfe543e201dd7e4dfc65b411c();
	}

	[Serializable]
	private sealed partial class SingletonHolder
	{
		/// <summary>
		/// Created when the nested class is first used, which happens while the outer static fields
		/// above are initialized.
		/// </summary>
		public static readonly SingletonHolder instance = new SingletonHolder();
	}
}
