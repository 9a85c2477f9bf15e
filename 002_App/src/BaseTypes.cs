/*
 * Declares abstract bases and thin sealed classes that hold only fields and abstract signatures,
 * so all behaviour comes from derived types. Three host classes share one shape: a private
 * TaggedId over a generic base that differs only in its type argument. Many abstract queries take
 * a ByteReader2 as their input.
 */
using System.Collections.Generic;

/// <summary>
/// Because id is private, derived classes cannot reach it and see only what the generic base
/// exposes.
/// </summary>
internal abstract class ObservableHost : TimedOperation<ResponseContainer>
{
    private TaggedId id;
}

internal abstract class AsyncHost : TimeoutSession<ValueHolder7>
{
    private TaggedId id;
}

internal abstract class ProcessorBase2 : TimedChannel2<ValueBox3>
{
    private TaggedId id;
}

internal abstract class Descriptor
{
    private ushort code;
    private ItemDescriptor.Kind kind;
    private bool enabled;
    private string name;
}

internal abstract class DataProvider : ProviderBase
{
    protected abstract ISignatureVerifier2 Fetch(int index);
    protected abstract short Fetch();
}

internal abstract class ItemCatalog
{
    public abstract int GetCount(ByteReader2 reader);
    public abstract bool Contains(ByteReader2 reader);
    public abstract uint GetCount();
    public abstract uint GetTotal();
    internal abstract IList<UintPair> GetItems(ByteReader2 reader);
}

internal abstract class ReaderBase : IdentifiedObject
{
    internal abstract IValueAccessor Lookup(int index);
    internal abstract IValueAccessor Lookup(int first, int second, int third);
    /// <summary>
    /// The Lookup overload is picked by argument count: one or three ints return an IValueAccessor,
    /// and two return a RankedItem.
    /// </summary>
    internal abstract RankedItem Lookup(int first, int second);
    protected abstract bool IsCompatibleWith(ReaderBase other);
}

internal abstract class EntryReaderBase : ReaderBaseTwo
{
    internal abstract List<EntryReaderBase.EntryRecord> ReadEntries(ByteReader2 reader);
    internal abstract int[] ReadOffsets();
    internal abstract IList<UintPair> GetSegments(ByteReader2 reader);
    internal abstract string GetName(ByteReader2 reader);
    internal abstract string GetPath(ByteReader2 reader);
    internal abstract uint GetSize(ByteReader2 reader);
    internal abstract uint GetOffset(ByteReader2 reader);
    internal abstract uint GetFlags(ByteReader2 reader);
    internal abstract bool IsValid(ByteReader2 reader);
    internal abstract uint GetCrc(ByteReader2 reader);

    /// <summary>
    /// EntryRecord is a struct, so reading one from the List returned by ReadEntries gives a copy.
    /// Assigning a field through the list indexer does not compile, so change a copy and store it
    /// back.
    /// </summary>
    internal struct EntryRecord
    {
        public string name;
        public uint offset;
        public uint size;
        public uint flags;
    }
}

internal abstract class RendererBase
{
    public abstract void Apply(ChunkedOutputStream stream);
}

internal abstract class EmptyMarker
{
    public static readonly EmptyMarker Instance;
}

internal abstract class SaltHolder2
{
    private static readonly byte[] salt;
}

/// <summary>
/// Sealed and without members, this class gets all of its behaviour from ReaderBase2 and must
/// satisfy both interfaces through what it inherits.
/// </summary>
internal sealed class TransactionScope : ReaderBase2, IChecksumProbe, IHandlerFilter
{
}

internal sealed class LinkHolder : LinkBase
{
}

internal sealed class SubscriptionList : IPathResolver, IItemProvider
{
    private readonly List<CoordinateRecord> items;
}
