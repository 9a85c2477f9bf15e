/// <summary>
/// Mutable option fields that default to enabled, a threshold of 15 and a timeout of 1000.
/// </summary>
internal sealed class ExportOptions3 : OptionsBase6
{
    public bool Enabled = true;
    public int Threshold = 15;
    public int Timeout = 1000;
}
