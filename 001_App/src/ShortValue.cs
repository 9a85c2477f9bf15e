/// <summary>
/// Wraps a short that bsx.dukf must accept; any rejected value makes the constructor throw
/// ArgumentException, so no instance ever holds one.
/// </summary>
internal sealed class ShortValue {
    private readonly short _value;

    /// <summary>
    /// Constructor.
    /// </summary>
    public ShortValue(short value) {
        if (!bsx.dukf(value)) {
            throw new System.ArgumentException(StringResolver2.tec(-1666619635), StringResolver2.tec(-1666619597));
        }

        this._value = value;
    }
}
