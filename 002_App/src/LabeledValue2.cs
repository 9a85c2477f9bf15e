/// <summary>
/// A labelled value of the tune (missing from the tree, written from its callers); only the kind of
/// value an entry holds is used.
/// </summary>
internal static class LabeledValue2
{
    internal enum FormatKind
    {
        None,
        Oim
    }
}
