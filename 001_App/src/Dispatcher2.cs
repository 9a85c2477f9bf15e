/// <summary>
/// Holds a readonly bundle of eight values: an algorithm id, a wrapped box, two key identifiers, a
/// value block, a descriptor, an attribute collection and an address resolver. The constructor
/// throws ArgumentNullException for a null algorithm id, descriptor or resolver, and checks the
/// first two before any field is set. The box, both key identifiers, the value block and the
/// attributes may be null.
/// </summary>
internal sealed class Dispatcher2
	: ValueEquality
{
    private readonly AlgorithmId algorithm;
    private readonly WrappedBox box;
    private readonly KeyIdentifier keyId;
    private readonly ValueBlock value;
    private readonly KeyIdentifier secondKeyId;
    private readonly Descriptor descriptor;
    private readonly AttributeCollection attributes;
    private readonly AddressResolver resolver;

	public Dispatcher2(AlgorithmId algorithmId, WrappedBox wrappedBox, KeyIdentifier firstKey, ValueBlock valueBlock, KeyIdentifier secondKey, Descriptor descriptorValue, AttributeCollection attributeCollection, AddressResolver addressResolver)
	{
		if (algorithmId == null)
		{
			throw new System.ArgumentNullException(StringResolver2.Resolve(-1666470779));
		}
		if (descriptorValue == null)
		{
			throw new System.ArgumentNullException(StringResolver2.Resolve(-1666470768));
		}

		algorithm = algorithmId;
		box = wrappedBox;
		keyId = firstKey;
		value = valueBlock;
		secondKeyId = secondKey;
		descriptor = descriptorValue;
		attributes = attributeCollection;
		resolver = addressResolver ?? throw new System.ArgumentNullException(StringResolver2.Resolve(-1666470757));
	}
}
