internal sealed partial class Connector : CipherStateBase3
{
    protected IPermissionCheck permissionCheck;
    protected ResultState state;
    protected IBufferSink2 sink;
    /// <summary>
    /// The base receives CreateState(kind) before these fields are set, and sink is left null by
    /// this constructor.
    /// </summary>
    private Connector(int kind, IPermissionCheck permissionCheck, ResultState state) : base(CreateState(kind))
    {
        this.permissionCheck = permissionCheck;
        this.state = state;
    }
}
