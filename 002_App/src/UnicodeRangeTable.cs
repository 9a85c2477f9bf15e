using System.Collections.Generic;

internal sealed class UnicodeRangeTable : EvaluatorBase
{
    /// <summary>
    /// These are inclusive start and end pairs, in ascending order and not overlapping. Gaps
    /// between them, such as 0xc1fe00–0xc201ff, fall outside every range.
    /// </summary>
    private readonly List<UintPair> ranges = new List<UintPair>()
    {
        new UintPair(0xc10000, 0xc1fdff),
        new UintPair(0xc20200, 0xc2fcff),
        new UintPair(0xc30000, 0xc3feff),
        new UintPair(0xc40000, 0xc402ff),
        new UintPair(0xc42d00, 0xc4feff),
        new UintPair(0xc50100, 0xc5fdef)
    };
}
