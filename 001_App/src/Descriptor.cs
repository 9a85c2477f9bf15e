/// <summary>
/// Pairs a WrappedBox with an AddressResolver. The overloads differ only in where the resolver
/// comes from: it is passed in, or built from a value, a byte array or a byte span.
/// </summary>
internal sealed class Descriptor : ValueEquality {
    private readonly WrappedBox wrapped;
    private readonly AddressResolver resolver;
    public Descriptor(WrappedBox box, AddressResolver addressResolver) {
        wrapped = box;
        resolver = addressResolver;
    }
    public Descriptor(WrappedBox box, ValueEquality value) {
        wrapped = box;
        resolver = new AddressResolver(value);
    }
    public Descriptor(WrappedBox box, byte[] data) {
        wrapped = box;
        resolver = new AddressResolver(data);
    }
    public Descriptor(WrappedBox box, System.ReadOnlySpan<byte> data) {
        wrapped = box;
        resolver = new AddressResolver(data);
    }
}
