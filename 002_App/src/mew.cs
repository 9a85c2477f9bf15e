/// <summary>
/// Defines two data holders: ChannelState3, which bundles a cipher spec, two byte arrays and a
/// number fixed at construction, and the partial ConnectionOptions16, which keeps many private
/// fields hidden from the debugger next to public record, packet, key-usage and event-source
/// members. ConnectionOptions16 is built either empty or from a descriptor and tagged id that go
/// through ccos. Its text form also comes from ccos, through a two-string overload called with
/// nulls.
/// </summary>
internal sealed class ChannelState3
{
    private readonly CipherSpec cipherSpec;

    private readonly byte[] firstBytes;

    private readonly int number;

    private readonly byte[] secondBytes;

    /// <summary>
    /// The arrays are stored as references with no copy, so a caller that later changes first or
    /// second changes this state too.
    /// </summary>
    public ChannelState3(CipherSpec spec, byte[] first, int value, byte[] second)
    {
        cipherSpec = spec;
        firstBytes = first;
        number = value;
        secondBytes = second;
    }
}
public sealed partial class ConnectionOptions16
{
    /// <summary>
    /// Every private field here is hidden from the debugger's variable view, so its value has to be
    /// read through code or the ToString output.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ClientDescriptor descriptor;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private TaggedId taggedId;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int number;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string text1;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string text2;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string text3;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string text4;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string text5;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string text6;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string text7;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string text8;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string text9;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string text10;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<string> textList;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<int> numberList;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte[] data1;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte[] data2;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte[] data3;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ByteEncoder encoder;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<byte> byteList1;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<byte> byteList2;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string text11;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string text12;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string text13;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ushort word1;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string text14;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ushort word2;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string text15;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ushort word3;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ushort word4;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ushort word5;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ushort word6;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ushort word7;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ushort word8;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ConnectionStatus2 status;

    /// <summary>
    /// Records and Packets are readonly references: their contents can be added or removed, but the
    /// collections themselves are never replaced.
    /// </summary>
    public readonly System.Collections.ObjectModel.Collection<LabeledRecord> Records = new System.Collections.ObjectModel.Collection<LabeledRecord>();

    public readonly System.Collections.ObjectModel.Collection<PacketRecord> Packets = new System.Collections.ObjectModel.Collection<PacketRecord>();

    /// <summary>
    /// KeyUsage starts as a parser built with null and, unlike the readonly members, can be
    /// reassigned.
    /// </summary>
    public KeyUsageParser KeyUsage = new KeyUsageParser(null);

    /// <summary>
    /// EventSources is readonly like the collections above, so every owner of this object sees the
    /// same list.
    /// </summary>
    public readonly System.Collections.Generic.List<IEventSource2> EventSources = new System.Collections.Generic.List<IEventSource2>();

    /// <summary>
    /// Leaves every private field at its default, null for references and 0 for numbers; only the
    /// four public members get values, from their initializers.
    /// </summary>
    public ConnectionOptions16()
    {
    }

    /// <summary>
    /// Field initializers run before this body, so the public collections already exist when ccos
    /// runs; the descriptor goes in before the id.
    /// </summary>
    public ConnectionOptions16(ClientDescriptor clientDescriptor, TaggedId id)
    {
        ccos(clientDescriptor);
        ccos(id);
    }

    public override string ToString()
    {
        // The casts to string pick the two-string ccos overload; passing two nulls yields this
        // object's default text form.
        string text = ccos((string)null, (string)null);
        return text;
    }
}
