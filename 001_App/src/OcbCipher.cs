/*
 * Holds the state for a cipher mode that runs on two block engines, a hash engine and a main
 * engine. The constructor checks that each engine returns 16 from __nb704918025e8e04027472199.
 * Besides the engines, the class keeps a direction flag, a MAC size, key and block buffers,
 * offsets, position counters and block counters.
 */
using Org.BouncyCastle.Asn1;

internal sealed class OcbCipher : CipherBase2, CryptoBase
{
	private readonly BitStateBase hashCipher;

	private readonly BitStateBase mainCipher;

	private bool forEncryption;

	private int macSize;

	private byte[] lastKey;

	private IList<byte[]> blockValues;

	private byte[] initialAssociatedText;

	private byte[] hashBlock;

	private byte[] mainBlock;

	/// <summary>
	/// stretch starts at 24 bytes, and initialOffset and macBlock at 16 bytes. The other buffers
	/// stay null until they are assigned.
	/// </summary>
	private byte[] stretch = new byte[24];

	private byte[] initialOffset = new byte[16];

	private byte[] hashOffset;

	private byte[] sum;

	private byte[] mainOffset;

	private byte[] checksum;

	private int hashBlockPosition;

	private int mainBlockPosition;

	private long hashBlockCount;

	private long mainBlockCount;

	private byte[] topInput;

	private byte[] topValue;

	private byte[] macBlock = new byte[16];

	private byte[] starValue;

	private byte[] dollarValue;

	public OcbCipher(BitStateBase hashEngine, BitStateBase mainEngine)
	{
		if (hashEngine == null)
		{
			// The null test comes before the method call, so a null engine raises
			// ArgumentNullException rather than NullReferenceException.
			throw new ArgumentNullException(StringResolver2.tec(-1666545222));
		}
		if (hashEngine.__nb704918025e8e04027472199() != 16)
		{
			throw new ArgumentException(StringResolver2.tec(-1666545339) + 16, StringResolver2.tec(-1666545306));
		}
		if (mainEngine == null)
		{
			throw new ArgumentNullException(StringResolver2.tec(-1666545295));
		}
		if (mainEngine.__nb704918025e8e04027472199() != 16)
		{
			throw new ArgumentException(StringResolver2.tec(-1666545339) + 16, StringResolver2.tec(-1666545284));
		}
		// Both values were already required to equal 16, so by this point they always match and
		// this branch never throws.
		if (!hashEngine.__nb704918025e8e04027472199().Equals(mainEngine.__nb704918025e8e04027472199()))
		{
			throw new ArgumentException(StringResolver2.tec(-1666545401));
		}
		hashCipher = hashEngine;
		mainCipher = mainEngine;
	}
}
