/// <summary>
/// The normalized text of a pattern template kept as its expression (missing from the tree,
/// written from its caller, which only builds one from the text).
/// </summary>
internal sealed class FormulaExpression
{
	private readonly string text;

	public FormulaExpression(string text)
	{
		this.text = text;
	}
}
