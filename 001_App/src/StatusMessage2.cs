internal sealed partial class StatusMessage2 : StreamCodec {
    protected IdHolder payload;
    protected ge context;
    protected ContextBase origin;
    protected ExpressionNode metadata;

    /// <summary>
    /// The base receives the title that GetTitle looks up from the resource id; only payload is set
    /// here, so context, origin and metadata stay null.
    /// </summary>
    public StatusMessage2(int titleResId, IdHolder runner) : base(GetTitle(titleResId)) {
        this.payload = runner;
    }
}
