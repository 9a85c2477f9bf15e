internal readonly partial struct ScaleKind
	: IComparable2<ScaleKind>, Handler
{
    /// <summary>
    /// Primary gets only a code and two resolved strings. Secondary and Tertiary also take forward
    /// and inverse functions from the shared ScaleFunctions instance, plus a trailing 0.
    /// </summary>
    public static readonly UnitDefinition<ScaleKind> Primary = new(UnitCode.ScalePrimary, StringResolver4.Resolve(1681364689), StringResolver4.Resolve(2088166789));
    public static readonly UnitDefinition<ScaleKind> Secondary = new(UnitCode.ScaleSecondary, StringResolver4.Resolve(10298447), StringResolver4.Resolve(599400576), ScaleFunctions.Instance.SecondaryForward, ScaleFunctions.Instance.SecondaryInverse, 0);
    public static readonly UnitDefinition<ScaleKind> Tertiary = new(UnitCode.ScaleTertiary, StringResolver4.Resolve(284777203), StringResolver4.Resolve(283198460), ScaleFunctions.Instance.TertiaryForward, ScaleFunctions.Instance.TertiaryInverse, 0);

	public override string ToString()
	{
		string text = this.ToDisplayString();
		return text;
	}

	[System.Serializable]
	private sealed partial class ScaleFunctions
	{
		/// <summary>
		/// The single shared instance that supplies the conversion functions used by the unit
		/// definitions above.
		/// </summary>
		public static readonly ScaleFunctions Instance = new ScaleFunctions();
	}
}
