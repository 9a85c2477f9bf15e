using System;
using System.Collections.Generic;

internal sealed class ImageCatalog : RecordBase
{
    public ImageCatalog() : base((ProfileId)64020)
    {
        bfzz((ClientDescriptor)new SessionOptions2((Mode)(byte)1, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)(byte)11, (PaddingMode2)(byte)1));
        bfzz(new TaggedId(2016, (Category)(byte)10));
        bfzz((Marker)1);
        bgaa((Marker)1);
        // Unlike profile 60012, only the second flag is set here, and the identifier list is empty
        // rather than absent.
        bgac(ganq());
        bfzz((System.Collections.Generic.IList<uint>)new List<uint>(0));
        bfzz(true);
    }

    [Serializable]
    private sealed class StaticCache
    {
        public static Predicate<byte> byteMatcher;
        public static readonly StaticCache Instance = new StaticCache();
    }
}
