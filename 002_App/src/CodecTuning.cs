/// <summary>
/// Mutable tuning options, with defaults of zero sequence and position, limit 200, capacity 1000
/// and level 7.
/// </summary>
internal sealed class CodecTuning : OptionsBase3
{
    public int sequence;

    public int position;

    public int limit = 200;

    public int capacity = 1000;

    public byte level = 7;

    public CodecTuning()
    {
    }
}
