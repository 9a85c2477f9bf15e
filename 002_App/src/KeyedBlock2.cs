internal sealed partial class KeyedBlock2 : BoundedBlob, ByteSource4, ByteReader
{
    /// <summary>
    /// The attribute hides this flag from debugger variable windows.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool flag;

    /// <summary>
    /// Hands position and data to BoundedBlob first, then passes the flag to fvqr.
    /// </summary>
    public KeyedBlock2(long position, byte[] data, bool flag) : base(position, data)
    {
        fvqr(flag);
    }
}
