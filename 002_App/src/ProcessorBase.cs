/// <summary>
/// Abstract base whose subclasses supply four UintPair tables, an index list, a key computed from a
/// ByteReader2 and a readiness check. It holds two reader nodes and an enabled flag that starts
/// true, and each of its two private holder classes wraps one reader.
/// </summary>
internal abstract class ProcessorBase
{
    protected ByteReader2 PrimaryNode;

    protected ByteReader2 SecondaryNode;

    protected abstract UintPair[] GetFirstItems();

    protected abstract UintPair[] GetSecondItems();

    protected abstract UintPair[] GetThirdItems();

    protected abstract UintPair[] GetFourthItems();

    protected abstract int[] GetIndexes();

    protected abstract uint ComputeKey(ByteReader2 reader);

    protected abstract bool IsReady2();

    protected bool isEnabled = true;

    protected ProcessorBase()
    {
    }

    private sealed class FirstHolder
    {
        public ByteReader2 Node;
    }

    private sealed class SecondHolder
    {
        public ByteReader2 Node;
    }
}
