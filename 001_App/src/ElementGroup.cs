/*
 * Wraps an array of elements with a limit and an offset, and works out its hash field once, when
 * it is built.
 */
#pragma warning disable CS0169, CS1591, CS8618

#nullable disable

internal sealed class ElementGroup : Element
{
    private readonly int limit;
    private readonly int offset;
    private readonly Element[] elements;
    private readonly int hash;

    internal ElementGroup(int applicationDataLimit, int fragmentOffset, Element[] handshakeHashUpdater)
    {
        limit = applicationDataLimit;
        offset = fragmentOffset;
        elements = handshakeHashUpdater;
        // The array is kept by reference, so later changes to its items do not update this stored
        // value.
        hash = Hasher.duui(handshakeHashUpdater);
    }
}
