/// <summary>
/// A ratio without a unit: the upload screen maps a step's own 0–100 onto its share of the bar as
/// Numerator + percent / Denominator.
/// </summary>
internal readonly partial struct UnitRatio
{
	public UnitRatio(double numerator, double denominator)
	{
		if (denominator == 0.0)
		{
			throw new System.ArgumentOutOfRangeException();
		}
		Numerator = numerator;
		Denominator = denominator;
		Unit = null;
		isIdentity = Denominator == 1.0 && Numerator == 0.0;
	}
}
