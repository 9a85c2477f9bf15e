internal sealed class KeySizeTable {
	private static readonly System.Collections.Generic.IDictionary<string, int> keySizes;
	/// <summary>
	/// Lookup ignores case. Add throws on a duplicate key, so two names differing only in case
	/// would fail type initialization.
	/// </summary>
	static KeySizeTable()
	{
		keySizes = new System.Collections.Generic.Dictionary<string, int>(System.StringComparer.OrdinalIgnoreCase);
		keySizes.Add(StringCache.LookupString(-1644757916), 128);
		keySizes.Add(StringCache.LookupString(-1644757608), 192);
		keySizes.Add(StringCache.LookupString(-1644757618), 256);
		keySizes.Add(StringCache.LookupString(-1644757572), 256);
		keySizes.Add(StringCache.LookupString(-1644757582), 256);
		keySizes.Add(StringCache.LookupString(-1644706666), 192);
		keySizes.Add(StringCache.LookupString(-1644706688), 256);
	}
}
