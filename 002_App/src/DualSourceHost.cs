using System.Collections.Frozen;
using System.Diagnostics.CodeAnalysis;

internal sealed partial class DualSourceHost : IdentifiedObject
{
    public DualSourceHost(TokenMap tokenMap, SourceAdapter sourceAdapter, ElementCollection elements)
    {
        // Set first so the field holds a value even if a null check below throws.
        this.accessMode = AccessMode.Default;
        if (tokenMap == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644816658));
        }

        this.tokenMap = tokenMap;
        if (sourceAdapter == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644816669));
        }

        this.sourceAdapter = sourceAdapter;
        // Elements are passed through CreateElements rather than stored as given; null arguments
        // are checked only for the first two.
        this.elements = this.CreateElements(elements);
    }

    private readonly AccessMode accessMode;

    private readonly TokenMap tokenMap;

    private readonly SourceAdapter sourceAdapter;

    private readonly ElementCollection elements;
}
