/// <summary>
/// Evaluator that keeps the metadata reader it was given, plus a nested Slot struct that pairs two
/// uints as a UintPair with a third value.
/// </summary>
internal sealed class RuleItemA : EvaluatorBase
{
    protected readonly MetadataReaderBase source;

    public RuleItemA(MetadataReaderBase reader)
    {
        source = reader;
    }

    internal struct Slot
    {
        public UintPair Pair;

        public uint Value;

        public Slot(uint first, uint second, uint value)
        {
            Pair = new UintPair(first, second);
            Value = value;
        }
    }
}
