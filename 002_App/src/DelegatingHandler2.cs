/*
 * Binds an encoded text to one other object. Both constructors reject a null for either argument
 * with ArgumentNullException, then store the pair unchanged.
 */
using System;

/// <summary>
/// Pairs an encoded text with the object it delegates to.
/// </summary>
internal sealed class DelegatingHandler2 : IdentifiedObject
{
    private readonly EncodedText text;
    private readonly IdentifiedObject inner;

    /// <summary>
    /// Overload resolution picks this constructor when the argument's static type is ReaderBase.
    /// The field assignment below shows that a ReaderBase converts to IdentifiedObject.
    /// </summary>
    public DelegatingHandler2(EncodedText encodedText, ReaderBase reader)
    {
        if (encodedText == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644816744));
        }

        if (reader == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644816755));
        }

        text = encodedText;
        inner = reader;
    }

    public DelegatingHandler2(EncodedText encodedText, IdentifiedObject target)
    {
        if (encodedText == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644816762));
        }

        if (target == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644816709));
        }

        text = encodedText;
        inner = target;
    }
}
