internal sealed partial class DisposableKeyPair : IKeyedDisposable, System.IDisposable {
    private volatile bool disposed;
    private byte[] primaryKey;
    private byte[] secondaryKey;
    public DisposableKeyPair(byte[] primaryKey, byte[] secondaryKey) {
        // The caller's arrays are stored by reference, not copied.
        this.primaryKey = primaryKey;
        this.secondaryKey = secondaryKey;
    }
    public void Dispose() {
        Dispose(true);
        // SuppressFinalize skips any finalizer, since Dispose(true) has already done the cleanup.
        System.GC.SuppressFinalize(this);
    }
}
