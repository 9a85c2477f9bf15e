/// <summary>
/// Combines encoded text with an inner object.
/// </summary>
internal sealed class CompositeWrapper : IdentifiedObject
{
    private readonly EncodedText _text;
    private readonly IdentifiedObject _inner;

    /// <exception cref="ArgumentNullException">
    /// <paramref name="text"/> or <paramref name="inner"/> is <see langword="null"/>.
    /// </exception>
    public CompositeWrapper(EncodedText text, IdentifiedObject inner)
    {
        // The text is checked and stored before the inner object is checked, so the text field is
        // assigned even when the inner object is null.
        if (text == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644818985));
        }
        _text = text;
        if (inner == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644819000));
        }
        _inner = inner;
    }
}
