/// <summary>
/// A KeyBase2 holding a category buffer, an int value, a hash key and a flag; the key is stored as
/// HashHelper2.dwjp returns it, not as the caller passed it.
/// </summary>
internal sealed class EncodedPayload2 : KeyBase2 {
    private readonly ByteBuffer4 _category;
    private readonly int _value;
    private readonly byte[] _apFeatureHashKey;
    private readonly bool _isEfmEntry;

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    public EncodedPayload2(ByteBuffer4 category, int value, byte[] apFeatureHashKey, bool isEfmEntry) {
        this._category = category;
        this._value = value;
        this._apFeatureHashKey = HashHelper2.dwjp(apFeatureHashKey);
        this._isEfmEntry = isEfmEntry;
    }
}
