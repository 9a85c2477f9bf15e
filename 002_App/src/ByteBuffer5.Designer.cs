internal sealed class ByteBuffer5 : BufferBase<byte[]> {
    public byte[] Data;
    public ByteBuffer5() : base(24) {
        edfj(1000);
        froo(200);
    }
}
