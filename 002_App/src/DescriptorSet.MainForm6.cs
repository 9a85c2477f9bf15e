using System.Collections.Generic;

internal sealed partial class DescriptorSet
{
    /// <summary>The names of the configuration tables the store holds.</summary>
    public IEnumerable<string> GetTableNames()
    {
        return tables.Keys;
    }
}
