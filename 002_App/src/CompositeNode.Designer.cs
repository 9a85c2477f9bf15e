internal sealed class CompositeNode : IValueAccessor {
    private readonly int offset;
    private readonly int length;
    private readonly IValueAccessor inner;
    internal CompositeNode(int offset, int length, IValueAccessor inner) {
        this.offset = offset;
        this.length = length;
        this.inner = inner;
    }
}
