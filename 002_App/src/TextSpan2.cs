/// <summary>
/// One entry of the resource picker's catalog (missing from the tree, written from its callers):
/// the text the picker lists and the ids of the entry's table in the tune, the one looked for
/// first and the one used where the tune lacks it.
/// </summary>
internal sealed class TextSpan2
{
    public readonly string Text;
    public readonly int Id;
    public readonly int AlternateId;

    public TextSpan2(string text, int id, int alternateId)
    {
        Text = text;
        Id = id;
        AlternateId = alternateId;
    }
}
