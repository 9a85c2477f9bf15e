internal readonly partial struct ValueToken : IComparable2<ValueToken>, Handler
{
	public override string ToString()
	{
		string result = this.__nfe543e201dd7e4dfc65b411c();
		return result;
	}

	/// <summary>
	/// Created once at type initialization, with unit code 210.
	/// </summary>
	public static readonly UnitDefinition<ValueToken> Sentinel = new UnitDefinition<ValueToken>((UnitCode)210, Labels2.cxcg(1759385758), Labels2.cxcg(1452832987));
}
