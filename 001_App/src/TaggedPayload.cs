/*
 * Pairs a numeric tag with a value whose type depends on the tag. The string constructor picks
 * that type: tags 1, 2 and 6 give KeyInfo3, 4 gives KeyIdentifier, 7 gives an address parsed into
 * KeyFactory2, and 8 gives ObjectIdentifier; any other tag throws. ToString writes the tag, a
 * separator and the value's text, reading it back through the type matching the tag.
 */
using System;
using System.Text;

internal sealed partial class TaggedPayload : ValueEquality, IDescribable
{
    private readonly int tag;
    private readonly ValueEquality value;

    public TaggedPayload(KeyIdentifier identifier)
    {
        // Tag 4 is the one the string constructor and ToString use for KeyIdentifier.
        tag = 4;
        value = identifier;
    }

    public TaggedPayload(Asn1Container container, int tag)
    {
        this.tag = tag;
        value = container;
    }

    public TaggedPayload(int tag, ValueEquality value)
    {
        this.tag = tag;
        this.value = value;
    }

    public TaggedPayload(int tag, string text)
    {
        this.tag = tag;
        switch (tag)
        {
            case 1:
            case 2:
            case 6:
                value = new KeyInfo3(text);
                return;
            case 4:
                value = new KeyIdentifier(text);
                return;
            case 7:
                // A null result from ParseAddress becomes an ArgumentException, so an unparseable
                // address never yields a payload.
                byte[] address = ParseAddress(text) ?? throw new ArgumentException(StringResolver2.Get(-1666470303), StringResolver2.Get(-1666470275));
                value = new KeyFactory2(address);
                return;
            case 8:
                value = new ObjectIdentifier(text);
                return;
            default:
                // The message describes the rejected tag through TagNames.Describe with 128.
                throw new ArgumentException(string.Format(StringResolver2.Get(-1666470392), TagNames.Describe(128, tag)), StringResolver2.Get(-1666470352));
        }
    }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(tag);
        builder.Append(StringResolver2.Get(-1666477626));
        switch (tag)
        {
            case 1:
            case 2:
            case 6:
                // GetInstance converts the stored value back to KeyInfo3, so for these tags the
                // value must be accepted by it.
                builder.Append(KeyInfo3.GetInstance(value).GetString());
                break;
            case 4:
                builder.Append(KeyIdentifier.GetInstance(value).ToString());
                break;
            default:
                // Tags 7, 8 and any tag set through the general constructors fall back to the
                // value's own ToString.
                builder.Append(value.ToString());
                break;
        }
        return builder.ToString();
    }
}
