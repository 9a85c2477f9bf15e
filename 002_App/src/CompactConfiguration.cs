/// <summary>
/// Sets up profile 20 by handing a cipher descriptor, a tagged id and three marker values to
/// base-class methods.
/// </summary>
sealed class CompactConfiguration : RecordBase
{
    public CompactConfiguration()
    : base((ProfileId)20)
    {
        bfzz((ClientDescriptor)new CipherDescriptor((Mode)1, (AccessFlags)1));
        bfzz(new TaggedId(16, (Category)10));
        bfzz((Marker)1);
        bgaa((Marker)19);
        bgab((Marker)1);
    }
}
