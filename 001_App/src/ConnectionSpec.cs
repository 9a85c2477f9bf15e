/// <summary>
/// Pairs wrapped content with an address resolver and requires both to be present. They are either
/// passed in directly, each checked for null, or taken from a Descriptor's box and resolver after
/// only the descriptor itself has been checked for null.
/// </summary>
internal sealed class ConnectionSpec : ValueEquality
{
    private readonly WrappedBox content;

    private readonly AddressResolver resolver;

    public ConnectionSpec(WrappedBox wrappedBox, AddressResolver addressResolver)
    {
        if (wrappedBox == null)
        {
            throw new System.ArgumentNullException(StringResolver2.Get(-1666475675));
        }

        content = wrappedBox;
        if (addressResolver != null)
        {
            resolver = addressResolver;
            return;
        }

        throw new System.ArgumentNullException(StringResolver2.Get(-1666475664));
    }

    public ConnectionSpec(Descriptor descriptor)
    {
        if (descriptor == null)
        {
            throw new System.ArgumentNullException(StringResolver2.Get(-1666475653));
        }

        content = descriptor.GetBox();
        resolver = descriptor.GetResolver();
    }
}
