/// <summary>
/// Holds a service context or one of two byte blobs.
/// </summary>
internal sealed partial class KeyedWrapper4 : IdentifiedObject, IBufferOwner
{
    private readonly ServiceContext? _context;
    private readonly ByteBlob? _primaryBlob;
    private readonly ByteBlob? _secondaryBlob;

    /// <exception cref="ArgumentException">The reference holds neither zero nor one element.</exception>
    private KeyedWrapper4(QualifiedTypeReference reference)
    {
        // The element count picks the slot: zero fills the primary blob, one fills the secondary
        // blob, and any other count throws.
        int count = reference.GetCount();
        if (count == 0)
        {
            _primaryBlob = ByteBlob.FromSequence(reference, true);
            return;
        }
        if (count == 1)
        {
            _secondaryBlob = ByteBlob.FromSequence(reference, true);
            return;
        }
        // The count is read a second time only to build the error message.
        throw new ArgumentException(StringCache.LookupString(-1645099540) + reference.GetCount().ToString());
    }

    /// <summary>
    /// Only the context is set in this case, and both blobs stay null.
    /// </summary>
    public KeyedWrapper4(ServiceContext context)
    {
        _context = context;
    }
}
