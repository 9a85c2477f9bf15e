internal sealed partial class ChannelEndpoint2 : IdentifiedObject, IBufferOwner
{
	/// <summary>
	/// Selects how value is built from text in the string constructor and how ToString renders it.
	/// </summary>
	private readonly int tag;
	private readonly IdentifiedObject value;
	public ChannelEndpoint2(TokenMap a)
	{
		tag = 4;
		value = a;
	}
	public ChannelEndpoint2(ReaderBase a, int b)
	{
		tag = b;
		value = a;
	}
	public ChannelEndpoint2(int a, IdentifiedObject b)
	{
		tag = a;
		value = b;
	}
	/// <summary>
	/// Builds value from text according to the tag: 1, 2 and 6 give a TextBlob, 4 a TokenMap, 7 a
	/// DefaultSource3 over encoded address bytes, 8 an EncodedText; any other tag throws.
	/// </summary>
	public ChannelEndpoint2(int a, string b)
	{
		tag = a;
		switch (a)
		{
			case 1:
			case 2:
			case 6:
			{
				value = new TextBlob(b);
			}
			break;
			case 4:
			{
				value = new TokenMap(b);
			}
			break;
			case 7:
			{
				// A null result from EncodeAddress throws rather than storing an empty source.
				byte[] g = this.EncodeAddress(b) ?? throw new System.ArgumentException(StringCache.LookupString(-1644787563), StringCache.LookupString(-1644787527));
				value = new DefaultSource3(g);
			}
			break;
			case 8:
			{
				value = new EncodedText(b);
			}
			break;
			case 0:
			case 3:
			case 5:
			default:
			{
				throw new System.ArgumentException(string.Format(StringCache.LookupString(-1644787534), (object)HexFormatter.Format(128, a)), StringCache.LookupString(-1644787510));
			}
		}
	}
	public override string ToString()
	{
		System.Text.StringBuilder a = new System.Text.StringBuilder();
		a.Append(tag);
		a.Append(StringCache.LookupString(-1644787472));
		// Tags 1, 2, 6 and 4 are rendered through GetInstance; every other tag, including 7 and 8,
		// falls back to value.ToString().
		switch (tag)
		{
			case 1:
			case 2:
			case 6:
			{
				a.Append(TextBlob.GetInstance((object)value).GetString());
			}
			break;
			case 4:
			{
				a.Append(TokenMap.GetInstance((object)value).ToString());
			}
			break;
			case 3:
			case 5:
			default:
			{
				a.Append(value.ToString());
			}
			break;
		}
		return a.ToString();
	}

}
