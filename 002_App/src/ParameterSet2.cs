/*
 * Gathers an encoding, two element collections and a service locator, and derives an access mode
 * from them. The elements and locator arguments must not be null, while encoding and extraElements
 * are stored even when they are null.
 */
using System;

internal sealed partial class ParameterSet2 : IdentifiedObject
{
    private readonly AccessMode mode;
    private readonly TwoPartEncoding encoding;
    private readonly ElementCollection elements;
    private readonly ServiceLocator locator;
    private readonly ElementCollection extraElements;
    public ParameterSet2(TwoPartEncoding encoding, ElementCollection elements, ServiceLocator locator, ElementCollection extraElements)
    {
        // This runs before the null checks, so DetermineMode receives the raw arguments, including
        // a null elements, before the constructor throws for it.
        mode = DetermineMode(encoding, elements, extraElements);
        this.encoding = encoding;
        if (elements == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645100044));
        }
        this.elements = elements;
        if (locator == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645100055));
        }
        this.locator = locator;
        this.extraElements = extraElements;
    }
}
