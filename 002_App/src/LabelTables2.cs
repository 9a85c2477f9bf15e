/// <summary>
/// HeaderBase2 subclass with static label strings and int positions. Its nested entry holds a name,
/// text, an id, an index and two floats.
/// </summary>
internal sealed class LabelTables2 :
    HeaderBase2
{
    private static readonly string[] labels;
    private static readonly int[] positions;

    private sealed class LabelEntry
    {
        public string Name;
        public string Text;
        public uint Id;
        public int Index;
        public float Weight;
        public float Scale;
    }
}
