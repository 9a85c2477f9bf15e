internal sealed partial class KeyedFormatter : LabeledRecord {
    private readonly string key;
    public KeyedFormatter(int id, string key) : base(dptk(id), ContentKind2.Keyed, FormatFlags.None) {
        this.key = key;
    }
    public KeyedFormatter(int id, string key, FormatFlags flags) : base(dptk(id), ContentKind2.Keyed, flags) {
        this.key = key;
    }
    public override string ToString(string format, System.IFormatProvider provider) {
        if (provider != null) {
            System.ICustomFormatter formatter = provider.GetFormat(GetType()) as System.ICustomFormatter;
            if (formatter != null) {
                return formatter.Format(format, this, provider);
            }
        }
        if (format == StringCache.LookupString(-1645124526)) {
            return ncu.doyo(677202718) + aniq();
        }
        if (format == StringCache.LookupString(-1645083842)) {
            return dptk() + anir();
        }
        if (format == StringCache.LookupString(-1645124534)) {
            return EnumFormatter.bjel(kind);
        }
        string text = ncu.doyo(592568268) + aniq();
        if (!string.IsNullOrEmpty(dptk()) || !string.IsNullOrEmpty(anir())) {
            text = text + ncu.doyo(201256251) + dptk() + anir();
        }
        if ((byte)kind != 0) {
            text = text + ncu.doyo(467057543) + EnumFormatter.bjel(kind) + ncu.doyo(276245033);
        }
        return text;
    }
}
