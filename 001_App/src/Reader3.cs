internal sealed partial class Reader3 : fxe, nii, IWritable, IFlushable
{
    private readonly ServiceHost2 package;

    private readonly bll collectionPackage;

    private readonly fxe editorPane;

    /// <summary>
    /// volatile makes every read of these flags, markers and activeCount see the latest write from
    /// any thread, but it does not make compound updates atomic.
    /// </summary>
    private volatile bool isPending;

    private volatile bool isCompleted;

    private volatile MarkerKind startMarker;

    private volatile MarkerKind endMarker;

    private volatile bool isPaused;

    private volatile bool isEnabled;

    private readonly BufferSegment segment = new BufferSegment();

    private readonly object syncRoot = new object();

    private volatile int activeCount;

    private kyc defaultStyle;

    private kyc overrideStyle;

    private kyc currentStyle;

    private kyc activeStyle;

    private IBlockWriter blockWriter;

    private kyc pendingStyle;

    private ClampedRange range;

    private Settings settings;

    private bool hasRange;

    private orn extra;

    private ClampedRange visibleRange;

    private ClampedRange selectedRange;

    /// <summary>
    /// Starts at -1, outside any valid zero-based index.
    /// </summary>
    private int selectedIndex = -1;

    internal Reader3(ServiceHost2 package, bll collectionPackage, fxe editorPane)
    {
        this.package = package;
        this.collectionPackage = collectionPackage;
        this.editorPane = editorPane;
        this.isEnabled = true;
        // The current and active style slots both start out referring to this one default kyc
        // object, while overrideStyle stays null.
        this.defaultStyle = new kyc(0, DefaultHolder.Instance, 13, 13);
        this.overrideStyle = null;
        this.currentStyle = this.defaultStyle;
        this.activeStyle = this.defaultStyle;
        // The call with 16384 comes last, after the enabled flag and all the style slots have been
        // set.
        this.__n3ca3868d808bf277ef5a2d36(16384);
    }
}
