using System.Collections.Generic;

internal sealed class EntryCatalog
{
    public static readonly ICollection<TextSpan2> Entries = new System.Collections.ObjectModel.Collection<TextSpan2>()
    {
        new TextSpan2(ByteTables7.GetEntry(1501928307), 32900, 32850)
    };

    /// <summary>The catalog's entries whose table the tune holds (under either id), in catalog order.</summary>
    public static List<TextSpan2> cans(DescriptorSet descriptors)
    {
        List<TextSpan2> result = new List<TextSpan2>();
        foreach (TextSpan2 entry in Entries)
        {
            if (descriptors.HasMap(entry.Id) || descriptors.HasMap(entry.AlternateId))
            {
                result.Add(entry);
            }
        }
        return result;
    }
}
