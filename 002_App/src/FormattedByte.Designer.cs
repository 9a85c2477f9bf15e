internal sealed class FormattedByte : LabeledRecord {
    public readonly ByteKind Code;
    public readonly byte Kind;
    public FormattedByte(string name, FormatFlags flags, ByteKind code, byte kind) : base(name, ContentKind2.Byte, flags) {
        Code = code;
        Kind = kind;
    }
    public override string ToString() {
        return ToString(qdl.ebos(469774221), null);
    }
    public override string ToString(string format, System.IFormatProvider provider) {
        if (provider != null) {
            System.ICustomFormatter formatter = provider.GetFormat(GetType()) as System.ICustomFormatter;
            if (formatter != null) {
                return formatter.Format(format, this, provider);
            }
        }
        if (format == StringCache.LookupString(-1645124526)) {
            return aniq();
        }
        if (format == StringCache.LookupString(-1645124542)) {
            return ((byte)Code).ToString();
        }
        if (format == StringCache.LookupString(-1645083842)) {
            return anir();
        }
        if (format == StringCache.LookupString(-1645124534)) {
            return EnumFormatter.bjel(kind);
        }
        if (format == StringCache.LookupString(-1645124486)) {
            return ByteFormatter2.edpq(Code);
        }
        if (format == StringCache.LookupString(-1645124494)) {
            return Kind.ToString();
        }
        string text = aniq();
        text = text + qdl.ebos(1030167940) + ((byte)Code).ToString();
        if (!string.IsNullOrEmpty(anir())) {
            text = text + qdl.ebos(853839357) + anir();
        }
        if ((byte)kind != 0) {
            text = text + qdl.ebos(2038043859) + EnumFormatter.bjel(kind) + qdl.ebos(877317153);
        }
        text = text + qdl.ebos(1464677551) + ByteFormatter2.edpq(Code);
        text = text + qdl.ebos(81952444) + Kind.ToString() + qdl.ebos(684239708);
        return text;
    }
}
