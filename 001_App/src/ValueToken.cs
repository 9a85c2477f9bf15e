internal readonly partial struct ValueToken : IUnitBase<ValueToken>, INamedResource
{
	/// <summary>
	/// The text form is whatever GetName returns.
	/// </summary>
	public override string ToString()
	{
		string result = this.GetName();
		return result;
	}

	/// <summary>
	/// Static unit definition built from unit code 210 and two resolved labels.
	/// </summary>
	public static readonly UnitDefinition<ValueToken> Sentinel = new UnitDefinition<ValueToken>((UnitCode)210, Labels2.cxcg(1759385758), Labels2.cxcg(1452832987));
}
