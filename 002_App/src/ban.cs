/// <summary>
/// Groups several small component types used elsewhere in the program. ContextBinder holds an entry
/// reader, and SourceFlagPair is an immutable pairing of a source with a flag. ModuleRegistry3 and
/// LoggingPipelineSetup configure their base classes from constructor calls alone, and
/// BufferSettings2 presets the retry and timeout values of a byte-array operation. RequestHandler3
/// stores its collaborators after a null check on the transform, falling back to a default reader.
/// </summary>
internal sealed class ContextBinder : TableAccessor
{
    private readonly EntryReaderBase reader;
    public ContextBinder(EntryReaderBase entryReader)
    {
        reader = entryReader;
    }
}
internal sealed class SourceFlagPair
{
    public readonly cae Source;
    public readonly bool IsActive;
    public SourceFlagPair(cae source, bool isActive)
    {
        Source = source;
        IsActive = isActive;
    }
}
/// <summary>
/// Uses profile id 10010 and registers two components, one through each exvr overload, each built
/// on its own ByteFilterHost3.
/// </summary>
internal sealed class ModuleRegistry3 : RegistryBase
{
    public ModuleRegistry3()
        : base((ProfileId)10010)
    {
        exvr((EvaluatorBase)new ContextHolder10(new ByteFilterHost3()));
        exvr((TableAccessor)new SourceLink(new ByteFilterHost3()));

    }
}
internal sealed class RequestHandler3 : IdentifiedObject
{
    private readonly AccessMode defaultMode = AccessMode.baog;
    private readonly KeyedTransform transform;
    private readonly EncodedText text;
    private readonly AccessMode mode;
    private readonly Reader reader;
    private readonly PermissionMap permissions;
    public RequestHandler3(KeyedTransform keyedTransform, EncodedText encodedText, AccessMode accessMode, Reader sourceReader, PermissionMap permissionMap)
    {
        if (keyedTransform == null)
        {
            // Only the transform is required; text, mode and permissions are stored as given, even
            // when null.
            throw new System.ArgumentNullException(StringCache.LookupString(-1644796220));
        }
        transform = keyedTransform;
        text = encodedText;
        mode = accessMode;
        // A null reader falls back to Reader.dwaq, so the reader field is non-null whenever that
        // default is.
        reader = sourceReader ?? Reader.dwaq;
        permissions = permissionMap;
    }
}
internal sealed class BufferSettings2 : ResultOperation<byte[]>
{
    public byte Priority;
    public BufferSettings2()
        : base(161)
    {
        // Fixes the retry count at 1000 and the timeout offset at 200 for every instance.
        SetRetryCount(1000);
        SetTimeoutOffset(200);
    }
}
internal class LoggingPipelineSetup : RecordBase
{
    public LoggingPipelineSetup(ProfileId id)
        : base(id)
    {
        bfzz(new SessionOptions2(Mode.aayr, AccessFlags.abo, BaudRate.ahbi, HashAlgorithm.abcx, PaddingMode2.aash));
        bfzz(new TaggedId(2016, Category.abo));
        bfzz((Marker)1);
        bgaa((Marker)2);
        // Combines the flags returned by gann and ganq with a bitwise OR before passing them to
        // bgac.
        bgac(gann() | ganq());
    }
    /// <summary>
    /// Plain holder of the owner, logger, message pipeline and dispatcher, with no behavior of its
    /// own.
    /// </summary>
    private sealed class PipelineContext
    {
        public LoggingPipelineSetup Owner;
        public IObservableState Context;
        public Microsoft.Extensions.Logging.ILogger Logger;
        public MessagePipeline<ValueWrapper4, StatusReport> Registry;
        public Handler2 Dispatcher;
    }
    private sealed class PipelineState
    {
        public PacketHandler Input;
        public LoggingPipelineSetup Owner;
        public PacketHandler Output;
    }
}
