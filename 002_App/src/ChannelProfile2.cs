using System.Collections.Generic;

internal sealed class ChannelProfile2 : RecordBase
{
    /// <summary>
    /// This profile sets up the base with Mode 54 and a single uint value, 2147483647
    /// (int.MaxValue).
    /// </summary>
    public ChannelProfile2()
        : base((ProfileId)34720)
    {
        bfzz(new SessionOptions2((Mode)54, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)11, (PaddingMode2)1));
        bfzz(new TaggedId(2016, (Category)10));
        bfzz((Marker)1);
        bgaa((Marker)3);
        // The flags from gann and ganq are combined with bitwise OR before they are passed to
        // bgac.
        bgac(gann() | ganq());
        bfzz(true);
        bfzz(new List<uint> { 2147483647 });
    }
}
