/// <summary>
/// A static table of read-only typed tags created once when the type initializes: each hhz&lt;T&gt;
/// ties a payload type to a numeric code cast to Subscriber, and each field name ends in that code.
/// The codes are sparse and grouped by type, and nothing here checks them for uniqueness, so a new
/// tag needs a code not already listed.
/// </summary>
internal static class TypeTags {
    /// <summary>
    /// Within codes 1 to 6, codes 1 and 3 carry bytes, 2 a ushort, 5 a float and 6 a uint; code 4
    /// has no tag here.
    /// </summary>
    public static readonly hhz<byte> ByteTag1 = new hhz<byte>((Subscriber)1);
    public static readonly hhz<ushort> UShortTag2 = new hhz<ushort>((Subscriber)2);
    public static readonly hhz<byte> ByteTag3 = new hhz<byte>((Subscriber)3);
    public static readonly hhz<float> FloatTag5 = new hhz<float>((Subscriber)5);
    public static readonly hhz<uint> UIntTag6 = new hhz<uint>((Subscriber)6);
    /// <summary>
    /// Codes 16 through 26 form one contiguous run of eleven float tags.
    /// </summary>
    public static readonly hhz<float> FloatTag16 = new hhz<float>((Subscriber)16);
    public static readonly hhz<float> FloatTag17 = new hhz<float>((Subscriber)17);
    public static readonly hhz<float> FloatTag18 = new hhz<float>((Subscriber)18);
    public static readonly hhz<float> FloatTag19 = new hhz<float>((Subscriber)19);
    public static readonly hhz<float> FloatTag20 = new hhz<float>((Subscriber)20);
    public static readonly hhz<float> FloatTag21 = new hhz<float>((Subscriber)21);
    public static readonly hhz<float> FloatTag22 = new hhz<float>((Subscriber)22);
    public static readonly hhz<float> FloatTag23 = new hhz<float>((Subscriber)23);
    public static readonly hhz<float> FloatTag24 = new hhz<float>((Subscriber)24);
    public static readonly hhz<float> FloatTag25 = new hhz<float>((Subscriber)25);
    public static readonly hhz<float> FloatTag26 = new hhz<float>((Subscriber)26);
    /// <summary>
    /// Code 48 carries a ushort, and codes 49 and 50 carry bytes.
    /// </summary>
    public static readonly hhz<ushort> UShortTag48 = new hhz<ushort>((Subscriber)48);
    public static readonly hhz<byte> ByteTag49 = new hhz<byte>((Subscriber)49);
    public static readonly hhz<byte> ByteTag50 = new hhz<byte>((Subscriber)50);
    /// <summary>
    /// Eight byte-array tags follow, codes 64 through 71.
    /// </summary>
    public static readonly hhz<byte[]> BytesTag64 = new hhz<byte[]>((Subscriber)64);
    public static readonly hhz<byte[]> BytesTag65 = new hhz<byte[]>((Subscriber)65);
    public static readonly hhz<byte[]> BytesTag66 = new hhz<byte[]>((Subscriber)66);
    public static readonly hhz<byte[]> BytesTag67 = new hhz<byte[]>((Subscriber)67);
    public static readonly hhz<byte[]> BytesTag68 = new hhz<byte[]>((Subscriber)68);
    public static readonly hhz<byte[]> BytesTag69 = new hhz<byte[]>((Subscriber)69);
    public static readonly hhz<byte[]> BytesTag70 = new hhz<byte[]>((Subscriber)70);
    public static readonly hhz<byte[]> BytesTag71 = new hhz<byte[]>((Subscriber)71);
    /// <summary>
    /// Two string tags, codes 112 and 113, precede four byte-array tags, codes 123 through 126.
    /// </summary>
    public static readonly hhz<string> StringTag112 = new hhz<string>((Subscriber)112);
    public static readonly hhz<string> StringTag113 = new hhz<string>((Subscriber)113);
    public static readonly hhz<byte[]> BytesTag123 = new hhz<byte[]>((Subscriber)123);
    public static readonly hhz<byte[]> BytesTag124 = new hhz<byte[]>((Subscriber)124);
    public static readonly hhz<byte[]> BytesTag125 = new hhz<byte[]>((Subscriber)125);
    public static readonly hhz<byte[]> BytesTag126 = new hhz<byte[]>((Subscriber)126);
}
