/// <summary>
/// Two 256-entry short arrays; readonly fixes the references, not their contents.
/// </summary>
internal static class GlyphLookup
{
	internal static readonly short[] glyphIndices = new short[256];

	internal static readonly short[] glyphWidths = new short[256];
}
