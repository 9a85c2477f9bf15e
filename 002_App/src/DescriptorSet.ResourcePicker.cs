using System.Collections.Generic;

/// <summary>DescriptorSet's tables of values by entry id (the resource picker's part): read and saved back whole.</summary>
internal sealed partial class DescriptorSet
{
    private readonly Dictionary<int, Matrix2<object, object>> maps = new Dictionary<int, Matrix2<object, object>>();

    public bool HasMap(int id)
    {
        return maps.ContainsKey(id);
    }

    public Matrix2<object, object> GetMap(int id)
    {
        return maps[id];
    }

    public void SetMap(int id, Matrix2<object, object> map)
    {
        maps[id] = map;
    }
}
