/// <summary>
/// Holds a Primary value, an algorithm identifier and an optional address resolver. The constructor
/// throws if the primary value or the algorithm is null, but accepts a null resolver.
/// </summary>
internal sealed class Pairing : ValueEquality
{
    private readonly Primary primary;

    private readonly AlgorithmId algorithm;

    private readonly AddressResolver resolver;

    public Pairing(Primary primaryValue, AlgorithmId algorithmId, AddressResolver addressResolver)
    {
        if (primaryValue == null)
        {
            throw new System.ArgumentNullException(StringResolver2.Get(-1666477987));
        }

        primary = primaryValue;
        if (algorithmId != null)
        {
            algorithm = algorithmId;
            resolver = addressResolver;
            return;
        }

        throw new System.ArgumentNullException(StringResolver2.Get(-1666477976));
    }
}
