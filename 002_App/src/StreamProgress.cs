using System;

/// <summary>
/// Translates byte-count progress into percentage progress with a status text.
/// </summary>
internal sealed class StreamProgress : IProgress<Tuple<long, long>>
{
    private readonly IProgress<Tuple<int, string>> progress;

    public StreamProgress(IProgress<Tuple<int, string>> progress)
    {
        this.progress = progress;
    }

    public void Report(Tuple<long, long> value)
    {
        // When done equals total, the report is 100 without dividing. This also covers a zero
        // total with zero done.
        if (value.Item1 == value.Item2)
        {
            progress?.Report(new Tuple<int, string>(100, MacKeyTables2.GetString(1137498933)));
        }
        else
        {
            // The percentage is truncated, so 1500 of 4000 reports 37. A null progress sink gets
            // nothing.
            progress?.Report(new Tuple<int, string>(
                (int)((double)value.Item1 / (double)value.Item2 * 100.0),
                MacKeyTables2.GetString(211026501) + NumberFormatter.Format(value.Item1, MacKeyTables2.GetString(1759159245)) +
                MacKeyTables2.GetString(955560758) + NumberFormatter.Format(value.Item2, MacKeyTables2.GetString(844434812))));
        }
    }
}
