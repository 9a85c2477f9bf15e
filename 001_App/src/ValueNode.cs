/// <summary>
/// Holds one KeyStoreBase entry picked by the constructor: a number, text, a named operand, or a
/// keyed pair of left and right nodes.
/// </summary>
sealed class ValueNode
{
	private readonly KeyStoreBase entry;

	public ValueNode(double number)
	{
		entry = new NumberEntry(number);
	}

	public ValueNode(string text)
	{
		entry = new TextEntry(text);
	}

	public ValueNode(string name, ValueNode operand)
	{
		entry = new NamedEntry(name, operand);
	}

	public ValueNode(ValueNode left, string name, ValueNode right)
	{
		entry = new KeyedPairEntry(name, left, right);
	}
}
