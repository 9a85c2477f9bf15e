/// <summary>
/// Mutable holder whose internal fields carry a curve id, field info, points, an encoding scope, a
/// cofactor and modulus info. The validated flag and the two resolvers are private, and defaultTag
/// is one shared tag 0 around AlgorithmId.Empty.
/// </summary>
internal sealed class CurveContext2
{
    internal AlgorithmId curve;

    internal WrappedBox fieldInfo;

    internal KeyIdentifier generatorPoint;

    internal ScopeInfo encoding;

    internal KeyInfo2 primaryPoint;

    internal KeyInfo2 secondaryPoint;

    internal KeyIdentifier basePoint;

    internal Descriptor cofactor;

    internal AttributeCollection modulusInfo;

    private bool validated;

    private AddressResolver primaryResolver;

    private AddressResolver secondaryResolver;

    private static readonly TaggedElement defaultTag = new TaggedElement(0, (ValueEquality)AlgorithmId.Empty);
}
