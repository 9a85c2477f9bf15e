/*
 * Fixes a parameter set from the level and derives further sizes from it, and also declares a
 * chunk queue, an encoded value, an extension set and a byte sink that holds a key.
 */
using System;

internal sealed partial class DataSource
{
	KeyMaterial8 context;
	int recordSize;
	int zIntBound;
	int zIntBoundTs;
	int wordsPerRecord;
	int wordsPerLambda;
	int recordByteSize;
	int totRecordByteSize;
	int hashOutSize;
	int totSigByteSize;
	int indexSignature;
	int indexPrivateKey;
	int tmpSignatureSize;
	int tmpPublicKeySize;
	int catenatedPublicKeySize;
	int messageDigestSize;
	int saltLength;
	CacheHolder cache;

	internal DataSource(int level, KeyMaterial8 context)
	{
		// anai is overloaded by argument type: it takes the context here, an int per level below,
		// and later a new CacheHolder.
		this.anai(context);

		switch (level)
		{
		// Only levels 2, 3 and 5 are accepted; 4 and any other value throw ArgumentException.
		case 2:
			this.anai(4);
			anaj(4);
			anak(2);
			anal(39);
			anam(78);
			anan(131072);
			anao(95232);
			anap(80);
			anas(576);
			anat(192);
			anau(96);
			anaq(32);
			break;
		case 3:
			this.anai(6);
			anaj(5);
			anak(4);
			anal(49);
			anam(196);
			anan(524288);
			anao(261888);
			anap(55);
			anas(640);
			anat(128);
			anau(128);
			anaq(48);
			break;
		case 5:
			this.anai(8);
			anaj(7);
			anak(2);
			anal(60);
			anam(120);
			anan(524288);
			anao(261888);
			anap(75);
			anas(640);
			anat(128);
			anau(96);
			anaq(64);
			break;
		case 4:
		default:
			throw new ArgumentException(StringResolver2.tec(-1666555978) + level + StringResolver2.tec(-1666556090));
		}

		this.anai(new CacheHolder());
		anar(anap() + durc());
		anav(32 + durc() * 320);
		anaw(anaq() + anaj() * anas() + anar());
		// Both branches compute a ceiling division, (n + d - 1) / d, with n as 576 or 640 and d
		// from durd(). For example, d = 64 gives (576 + 63) / 64 = 9 and (640 + 63) / 64 = 10.
		if (anan() == 131072)
		{
			anax((576 + durd().__ne11e7f89c0d80a6af395caaf() - 1) / durd().__ne11e7f89c0d80a6af395caaf());
			return;
		}
		if (anan() == 524288)
		{
			anax((640 + durd().__ne11e7f89c0d80a6af395caaf() - 1) / durd().__ne11e7f89c0d80a6af395caaf());
			return;
		}
		// The shown levels pass 131072 (level 2) or 524288 (levels 3 and 5) to anan; any other
		// value ends here.
		throw new ArgumentException(StringResolver2.tec(-1666556057));
	}
}

internal sealed class ChunkQueue : ChannelSession2<byte[]>
{
	public byte Tag;

	public ChunkQueue()
		: base(33)
	{
		bqtj(1000);
		SetRetryCount(200);
	}
}

/// <summary>
/// Holds either raw bytes or a qgf message, depending on which constructor ran; the other field
/// stays null.
/// </summary>
internal sealed class EncodedValue2
{
	private byte[] data;
	private qgf message;

	public EncodedValue2(byte[] data)
	{
		this.data = data;
	}

	public EncodedValue2(qgf message)
	{
		this.message = message;
	}
}

internal sealed class ExtensionSet2
	: ValueEquality
{
	private readonly NamedValueHolder keyType;
	private readonly NamedValueHolder keyPurposes;
	private readonly BoxCollection2 usages;

	private ExtensionSet2(NamedValueHolder keyType, NamedValueHolder keyPurposes, BoxCollection2 usages)
	{
		// A null usages collection is allowed. A non-null one with more than six entries throws
		// before any field is set.
		if (usages != null && usages.Count > 6)
			throw new ArgumentException(StringResolver2.tec(-1666961430));

		this.keyType = keyType;
		this.keyPurposes = keyPurposes;
		this.usages = usages;
	}
}

internal sealed class BinaryBlob
	: ByteSink
{
	private readonly byte[] key;
	private bool initialized;
	private mf mode;
	private FixedKeyMaterial keyMaterial;
	private readonly DigestBase digest = ScalarTables.byea();

	public BinaryBlob(byte[] key)
	{
		if (key == null)
			throw new ArgumentNullException(StringResolver2.tec(-1666558353));

		// A null key throws first. Otherwise the key is cloned, so later changes to the caller's
		// array do not reach this instance.
		this.key = (byte[])key.Clone();
	}
}
