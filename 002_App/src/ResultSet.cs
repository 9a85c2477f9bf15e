/// <summary>
/// Response that carries a value.
/// </summary>
/// <typeparam name="T0">The type of the value.</typeparam>
internal sealed class ResultSet<T0> : ResponseError
{
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private T0 _value;

    /// <summary>
    /// Without an explicit status, the status defaults to 1.
    /// </summary>
    public ResultSet(T0 next)
        : base((ResponseStatus)1)
    {
        Value = next;
    }

    public ResultSet(ResponseStatus theta, T0 next)
        : base(theta)
    {
        Value = next;
    }

    /// <summary>
    /// The value stays settable after construction, so results can be rewritten.
    /// </summary>
    public T0 Value
    {
        get => _value;
        set => _value = value;
    }
}
