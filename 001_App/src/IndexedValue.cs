/// <summary>
/// Value unit that carries one integer. It is built either directly or from a Reader whose
/// version-1 data begins with that integer, and it is formatted through a set of named format
/// strings.
/// </summary>
internal sealed class IndexedValue : BaseUnit, IFormattableValue {
    public readonly int Value;
    public IndexedValue(ByteSource4 source, byte kind, int value) : base(source.bits, kind) {
        Value = value;
    }
    internal IndexedValue(Reader reader) : base(reader) {
        // Throws ArgumentException when reader.GetBytes() differs, by !=, from this object's
        // GetBytes() after the base constructor has run.
        if (reader.GetBytes() != GetBytes()) {
            throw new System.ArgumentException();
        }
        // Only version 1 is accepted. The first four bytes are read big-endian, so 00 00 01 2C
        // gives 300.
        if (reader.GetVersion() == 1) {
            Value = System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(reader.GetBytes());
        } else {
            throw new System.NotSupportedException();
        }
    }
    public override string ToString(string format, System.IFormatProvider provider) {
        // A null or empty format falls back to a fixed default, and a null provider falls back to
        // the current culture.
        if (string.IsNullOrEmpty(format)) {
            format = ByteKeyTableA.Get(317248856);
        }
        if (provider == null) {
            provider = System.Globalization.CultureInfo.CurrentCulture;
        }
        if (format == StringResolver2.Get(-1667195289) || format == StringResolver2.Get(-1667195273)) {
            return ByteKeyTableA.Get(2129439184);
        }
        if (format == StringResolver2.Get(-1667195281)) {
            // Looks the integer up in a new FlagSet. When there is no entry, the plain number is
            // written with the provider.
            FormatSpec spec = new FlagSet()[Value];
            return spec != null ? spec.Format(ByteKeyTableA.Get(1593303154)) : Value.ToString(provider);
        }
        if (format == StringResolver2.Get(-1666974109)) {
            return string.Empty;
        }
        if (format == StringResolver2.Get(-1666974117)) {
            return string.Empty;
        }
        // Any format not matched above is built from two recursive calls that use other fixed
        // formats.
        return string.Format(ByteKeyTableA.Get(1989167502), ToString(ByteKeyTableA.Get(522461517), provider), ToString(ByteKeyTableA.Get(543968009), provider));
    }
}
