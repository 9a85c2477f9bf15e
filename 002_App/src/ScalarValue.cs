/// <summary>
/// BaseTransport wrapping a single double fixed at construction.
/// </summary>
sealed class ScalarValue
	: BaseTransport
{
	readonly double value;

	public ScalarValue(double d)
	{
		value = d;
	}
}
