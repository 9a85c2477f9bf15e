/*
 * Builds a context from a resolver that must not be null. The identifier and reader start out
 * null, and each builder gets its own new KeyRegistry.
 */
using System;

internal sealed class ContextBuilder2
{
    private readonly IResolver resolver;
    private EncodedText identifier;
    private Reader reader;
    private readonly KeyRegistry registry = new KeyRegistry();
    public ContextBuilder2(IResolver resolver)
    {
        this.resolver = resolver ?? throw new ArgumentNullException(StringCache.LookupString(-1644898620));
    }
}
