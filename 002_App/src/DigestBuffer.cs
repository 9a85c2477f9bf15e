internal sealed class DigestBuffer : StreamBase2
{
    private readonly byte[] buffer;
    private int position;

    public DigestBuffer()
    {
        // Fixed 32-byte buffer, with the write position starting at the front.
        buffer = new byte[32];
        position = 0;
    }
}
