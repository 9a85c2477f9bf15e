internal sealed partial class TwoKeyTransform : IPacketCodec, IDockPanel
{
    private readonly SourceHolder source;
    private readonly ojb firstKey;
    private readonly ojb secondKey;
    private readonly byte[] firstBuffer;
    private readonly byte[] secondBuffer;

    public TwoKeyTransform(SourceHolder a1, ojb a2, ojb a3)
    {
        // Validates a1 before any field is assigned; failure throws btf with 80.
        if (!nkw.cxzf(a1))
            throw new btf(80);

        this.source = a1;
        this.firstKey = a2;
        this.secondKey = a3;
        // Each buffer is sized by its own key's reported length.
        this.firstBuffer = new byte[this.firstKey.__na54b99ed79a04ff5d29abe17()];
        this.secondBuffer = new byte[this.secondKey.__na54b99ed79a04ff5d29abe17()];
        // Both calls run only after the keys and buffers exist.
        this.__ne0c1928321532b48219e90c7();
        this.__n70e1655b2856166ed5a348c9();
    }
}
