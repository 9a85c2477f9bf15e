/// <summary>
/// A key made of an id, a chunk array and a nested key. Equals checks reference identity first,
/// then the type and id, then the chunk contents through HashHelper2, then the nested key.
/// GetHashCode mixes the same three parts with 31. For example, id 2 with hashes 5 and 7 gives
/// 31·2+5=67, then 31·67+7=2084.
/// </summary>
internal sealed class CompositeKey7 : KeyBase3
{
    private readonly int _id;
    private readonly DataChunk[] _chunks;
    private readonly CompositeKey _key;

    public CompositeKey7(int id, DataChunk[] chunks, CompositeKey key)
    {
        _id = id;
        _chunks = chunks;
        _key = key;
    }

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(this, obj))
        {
            return true;
        }
        CompositeKey7 other = obj as CompositeKey7;
        if (other == null || _id != other._id)
        {
            return false;
        }
        if (!HashHelper2.AreEqual(_chunks, other._chunks))
        {
            return false;
        }
        return Equals(_key, other._key);
    }

    public override int GetHashCode()
    {
        int hash = _id;
        hash = 31 * hash + HashHelper2.HashArray(_chunks);
        hash = 31 * hash + HashHelper.Hash(_key);
        return hash;
    }
}
