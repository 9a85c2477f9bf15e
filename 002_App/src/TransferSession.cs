/// <summary>
/// Entity of header kind 57 holding input and output handlers and settings. lastId starts at
/// uint.MaxValue rather than zero.
/// </summary>
internal class TransferSession : EntityBase, IRecord {
    public Handler4 Input;
    public Handler4 Output;
    public BaseEntry Settings;
    private Context3 context;
    private int offset;
    private RecordHeader4 header;
    private int count;
    private uint lastId = 4294967295u;
    public TransferSession(ushort id) : base(id, (HeaderKind)57) {
    }
}
