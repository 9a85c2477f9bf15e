/*
 * Memory stream on a buffer of the given size; construction encodes the type, then seeks three
 * bytes forward.
 */
using System.IO;

internal sealed partial class SeekableBuffer : MemoryStream
{
    internal SeekableBuffer(short type, int size) : base(CreateBuffer(size))
    {
        ArrayUtilities.Encode(type);
        ArrayUtilities.Encode(type, this);
        Seek(3L, SeekOrigin.Current);
    }
}
