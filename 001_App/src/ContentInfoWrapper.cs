/*
 * Wraps a GuardedWrapper2 content object that is either passed in directly or built from an
 * encodable source.
 */
using System;
using System.IO;

internal sealed class ContentInfoWrapper : ResourceBase3
{
    private GuardedWrapper2 _content;

    public ContentInfoWrapper(GuardedWrapper2 content)
    {
        _content = content;
    }

    /// <summary>
    /// Argument and cast failures during conversion become an IOException whose message is a fixed
    /// prefix followed by the original message.
    /// </summary>
    private ContentInfoWrapper(EncodableSource source)
    {
        try
        {
            _content = GuardedWrapper2.GetInstance(source.ToAsn1Object());
        }
        catch (ArgumentException e)
        {
            throw new IOException(StringResolver2.Get(-1666572278) + e.Message);
        }
        catch (InvalidCastException e)
        {
            throw new IOException(StringResolver2.Get(-1666572278) + e.Message);
        }
    }
}
