internal sealed class Payload2 : IValueAccessor {
    private readonly int start;
    private readonly int count;
    private readonly byte[] bytes;
    private readonly byte tag;
    internal Payload2(int start, int count, byte[] bytes, byte tag) {
        this.start = start;
        this.count = count;
        this.bytes = bytes;
        this.tag = tag;
    }
}
