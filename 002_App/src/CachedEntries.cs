using System.Collections.Generic;

internal sealed class CachedEntries
{
    /// <summary>
    /// Raw data and the file list are separate fields; the list is never null after construction.
    /// </summary>
    private byte[] data;
    private List<FileDescriptor> files = new List<FileDescriptor>();
    public CachedEntries() { }
}
