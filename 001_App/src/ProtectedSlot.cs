/*
 * Bundles a required content block with an optional number, timestamp, name and two attribute
 * holders, and wraps the raw inputs in their holder types.
 */
using Org.BouncyCastle.Math;

internal sealed class ProtectedSlot
	: ValueEquality
{
    private readonly ContentBlock content;
    private readonly AlgorithmId number;
    private readonly TimeStamp timeStamp;
    private readonly NamedValueHolder attributes;
    private readonly NameHandle name;
    private readonly NamedValueHolder extraAttributes;

	public ProtectedSlot(ContentBlock contentBlock, BigInteger value, TimeStamp stamp, NamedValueHolder holder, string nameText, NamedValueHolder extraHolder)
	{
		if (contentBlock == null)
		{
			throw new System.ArgumentNullException(StringResolver2.Resolve(-1666475708));
		}

		content = contentBlock;
		// A null BigInteger or a null name stays null; otherwise each is wrapped, and the name is
		// passed with a true flag.
		number = ((value == null) ? null : new AlgorithmId(value));
		timeStamp = stamp;
		attributes = holder;
		name = ((nameText == null) ? null : new NameHandle(nameText, true));
		extraAttributes = extraHolder;
	}
}
