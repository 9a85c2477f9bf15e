/// <summary>
/// A BaseRecord range that also keeps its child records and an id that Hasher.duui computes from
/// them once, at construction.
/// </summary>
internal sealed class ChildSet : BaseRecord {
    private readonly BaseRecord[] subtypes;
    private readonly int id;

    internal ChildSet(int start, int length, BaseRecord[] subtypes)
    : base(start, length) {
        this.subtypes = subtypes;
        this.id = Hasher.duui(subtypes);
    }
}
