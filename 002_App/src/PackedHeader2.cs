internal struct PackedHeader2
{
    public readonly byte Kind;

    public readonly uint Address;

    public readonly byte Size;

    /// <summary>
    /// Only Sequence is writable; the other fields are fixed at construction.
    /// </summary>
    public ushort Sequence;

    public PackedHeader2(byte kind, uint address, byte size, ushort sequence)
    {
        this.Kind = kind;
        this.Address = address;
        this.Size = size;
        this.Sequence = sequence;
    }
}
