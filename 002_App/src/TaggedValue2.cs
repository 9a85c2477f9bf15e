using System.Collections.Concurrent;

internal sealed class TaggedValue2 : TableAccessor
{
    private readonly uint address;
    private readonly int length;

    public TaggedValue2(uint address, int length)
    {
        // The address is unsigned, and length is stored unchecked.
        this.address = address;
        this.length = length;
    }
}
