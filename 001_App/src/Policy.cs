/*
 * Groups a formatter with operation options, key info and a composite box. Only the formatter is
 * required; a null formatter throws ArgumentNullException.
 */
using Org.BouncyCastle.Crypto;

internal sealed class Policy : ValueEquality
{
	private readonly Formatter3 formatter;

	private readonly OperationOptions options;

	private readonly KeyInfo3 keyInfo;

	private readonly CompositeBox composite;

	public Policy(Formatter3 policyFormatter, OperationOptions operationOptions, KeyInfo3 info, CompositeBox compositeBox)
	{
		formatter = policyFormatter ?? throw new ArgumentNullException(StringResolver2.tec(-1666950058));
		options = operationOptions;
		keyInfo = info;
		composite = compositeBox;
	}
}
