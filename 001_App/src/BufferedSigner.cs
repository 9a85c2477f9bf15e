/*
 * Holds a key holder, an algorithm identifier string and a round count for signing, and exposes
 * six static identifiers taken from ChannelMemberRefs along with their string forms. The
 * constructor taking an ObjectIdentifier checks that the holder is non-null and private. The
 * string constructor passes through that check before storing its own name. The single-argument
 * constructor does no checks and leaves the name null and rounds at zero.
 */
using System;

internal sealed class BufferedSigner : SignerBase
{
	private char[] chars;
	private string algorithmName;
	private int rounds;
	private BaseKeyHolder keyHolder;
	private KeyMaterial8 keyMaterial;

	public BufferedSigner(BaseKeyHolder keyHolder)
	{
		this.keyHolder = keyHolder;
	}

	/// <summary>
	/// Chaining to the ObjectIdentifier constructor runs the null and IsPrivate checks first, and
	/// then the caller's string replaces the GetId result stored there.
	/// </summary>
	public BufferedSigner(BaseKeyHolder keyHolder, string algorithmName)
		: this(keyHolder, new ObjectIdentifier(algorithmName))
	{
		this.keyHolder = keyHolder;
		this.algorithmName = algorithmName;
		rounds = 2048;
	}

	public BufferedSigner(BaseKeyHolder keyHolder, ObjectIdentifier algorithm)
	{
		if (keyHolder == null)
		{
			throw new ArgumentNullException(StringResolver2.Resolve(-1666569786));
		}
		if (!keyHolder.IsPrivate())
		{
			throw new ArgumentException(StringResolver2.Resolve(-1666501555), StringResolver2.Resolve(-1666569775));
		}
		this.keyHolder = keyHolder;
		// Rounds is set to 2048 only here and in the string constructor, not in the
		// single-argument one.
		algorithmName = algorithm.GetId();
		rounds = 2048;
	}

	/// <summary>
	/// Each identifier field has a matching name field below that holds its GetId string.
	/// </summary>
	public static readonly ObjectIdentifier AlgorithmIdOne = ChannelMemberRefs.First;
	public static readonly ObjectIdentifier AlgorithmIdTwo = ChannelMemberRefs.Second;
	public static readonly ObjectIdentifier AlgorithmIdThree = ChannelMemberRefs.Third;
	public static readonly ObjectIdentifier AlgorithmIdFour = ChannelMemberRefs.Fourth;
	public static readonly ObjectIdentifier AlgorithmIdFive = ChannelMemberRefs.Fifth;
	public static readonly ObjectIdentifier AlgorithmIdSix = ChannelMemberRefs.Sixth;
	public static readonly string AlgorithmNameOne = ChannelMemberRefs.First.GetId();
	public static readonly string AlgorithmNameTwo = ChannelMemberRefs.Second.GetId();
	public static readonly string AlgorithmNameThree = ChannelMemberRefs.Third.GetId();
	public static readonly string AlgorithmNameFour = ChannelMemberRefs.Fourth.GetId();
	public static readonly string AlgorithmNameFive = ChannelMemberRefs.Fifth.GetId();
	public static readonly string AlgorithmNameSix = ChannelMemberRefs.Sixth.GetId();
}
