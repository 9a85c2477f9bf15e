/// <summary>
/// Encoder options preset to level 1, standard mode, extended format, alignment 16 and limit 254,
/// with Enabled true.
/// </summary>
internal sealed class EncodingOptions : EncoderOptionsBase {
    public byte[] Data;
    public bool Enabled = true;

    public EncodingOptions() {
        Level = 1;
        Mode = EncoderOptionsBase.ModeKind.Standard;
        Format = EncoderOptionsBase.FormatKind.Extended;
        Alignment = 16u;
        Limit = 254;
    }
}
