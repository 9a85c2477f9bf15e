internal sealed partial class Entry : HexNamedIdentifier
{
    /// <summary>
    /// Assigned only in the constructors and cannot change after that.
    /// </summary>
    public readonly Entry.EntryKind Kind;

    /// <summary>
    /// Stays null when the five-argument constructor is used, because only the six-argument
    /// constructor assigns it.
    /// </summary>
    public readonly ExtraData Metadata;

    internal Entry(Index q, Entry.EntryKind operationType, int liftStepCount, HexNamedIdentifier.IdentifierKind keySampleFormat, string sampleName)
        : base(liftStepCount, keySampleFormat, sampleName, q)
    {
        Kind = operationType;
    }

    /// <summary>
    /// Chains to the five-argument constructor, so the base setup and Kind are done before Metadata
    /// is set.
    /// </summary>
    internal Entry(Index q, Entry.EntryKind operationType, int liftStepCount, HexNamedIdentifier.IdentifierKind keySampleFormat, string sampleName, ExtraData boolVector)
        : this(q, operationType, liftStepCount, keySampleFormat, sampleName)
    {
        Metadata = boolVector;
    }
}
