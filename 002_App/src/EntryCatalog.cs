internal sealed class EntryCatalog
{
    public static readonly ICollection<TextSpan2> Entries = new System.Collections.ObjectModel.Collection<TextSpan2>()
    {
        new TextSpan2(ByteTables7.GetEntry(1501928307), 32900, 32850)
    };
}
