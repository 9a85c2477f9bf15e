using System.Collections.Generic;

internal sealed class LegacyProfile : RecordBase
{
    private byte[] firstBlock;
    private byte[] secondBlock;

    /// <summary>
    /// Unlike the other profiles, this one uses identifier 213 with hash 29 and padding 2 at 500000
    /// baud.
    /// </summary>
    public LegacyProfile()
        : base((ProfileId)34600)
    {
        bfzz(new SessionOptions2((Mode)54, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)29, (PaddingMode2)2));
        bfzz(new TaggedId(213, (Category)10));
        bfzz((Marker)1);
        bgaa((Marker)1);
        bgac(gann() | ganq());
        bfzz(true);
        // This value is larger than int.MaxValue, which is why the list holds uint.
        bfzz(new List<uint> { 2181955783 });
    }
}
