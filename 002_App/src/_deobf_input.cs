/*
 * Defines small configuration, data-holder and helper types that mostly pass fixed values to base
 * classes from their constructors. Five buffered profiles differ only in the code given to their
 * base constructor, and two record configs chain bfzz, bgaa and bgac calls with differing
 * arguments. A read-only, forward-only Stream builds its Read overloads on ReadByte. Two value
 * types and a curve key define equality and hashing, a static table derives error category codes
 * from one base code, and a WinForms panel fills a combo box from an enum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

/// <summary>
/// Same setup as the other BufferedConfigBase profiles in this file; only the code passed to the
/// base constructor differs (220 here, then 248, 241, 234 and 206).
/// </summary>
internal sealed class DefaultTransferProfile : BufferedConfigBase
{
	public DefaultTransferProfile()
		: base(220)
	{
		edfj(1000u);
		dvoq(200u);
	}
}
internal sealed partial class KeyedSegment : BaseReader
{
	private readonly ThreeValueKey key;

	private readonly EncodedText encodedText;

	/// <summary>
	/// The base gets one less than key.balj().fxez(); for example, a result of 8 passes 7.
	/// </summary>
	public KeyedSegment(EntropyRandom random, ThreeValueKey key)
		: base(random, key.balj().fxez() - 1)
	{
		this.key = key;
	}

	/// <summary>
	/// Chains to the first constructor with the key that fwhz derives from text, so key is set
	/// before encodedText.
	/// </summary>
	public KeyedSegment(EntropyRandom random, EncodedText text)
		: this(random, fwhz(text))
	{
		encodedText = text;
	}
}
/// <summary>
/// Registers two adapters under profile 50071, each given its own new WordPairState instance.
/// </summary>
internal sealed class PrimaryServiceRegistry : RegistryBase
{
	public PrimaryServiceRegistry()
		: base((ProfileId)50071)
	{
		exvr(new ExtensionAdapterAlt(new WordPairState(), (ProfileId)50071));
		exvr(new SourceWrapper11(new WordPairState()));
	}
}
/// <summary>
/// Subclasses override ReadByte, which both synchronous Read overloads call once per byte. The base
/// Stream.ReadByte reads through Read, so a subclass that does not override ReadByte would recurse
/// without end.
/// </summary>
internal abstract class ReadOnlyByteStream : Stream
{
	public sealed override bool CanRead => true;

	public sealed override bool CanSeek => false;

	public sealed override bool CanWrite => false;

	public override void CopyTo(Stream destination, int bufferSize)
	{
		StreamCopyHelper.bgaq(this, destination, bufferSize);
	}

	public override Task CopyToAsync(Stream destination, int bufferSize, CancellationToken cancellationToken)
	{
		return StreamCopyHelper.bgaq(this, destination, bufferSize, cancellationToken);
	}

	/// <summary>
	/// Nothing is ever written, so there is nothing to flush.
	/// </summary>
	public sealed override void Flush()
	{
	}

	public sealed override long Length
	{
		get
		{
			throw new NotSupportedException();
		}
	}

	public sealed override long Position
	{
		get
		{
			throw new NotSupportedException();
		}
		set
		{
			throw new NotSupportedException();
		}
	}

	public override int Read(byte[] buffer, int offset, int count)
	{
		StreamCopyHelper.bgaq(buffer, offset, count);
		int num = 0;
		try
		{
			// Copies one byte at a time until count bytes are filled or ReadByte returns a
			// negative end marker. With count 10 and 4 bytes left, it returns 4, and the next call
			// returns 0.
			while (num < count)
			{
				int num2 = ReadByte();
				if (num2 < 0)
				{
					break;
				}
				buffer[offset + num++] = (byte)num2;
			}
		}
		catch (IOException) when (num > 0)
		{
		}
		return num;
	}

	/// <summary>
	/// Same loop as the array overload; an empty span returns 0 without calling ReadByte.
	/// </summary>
	public override int Read(Span<byte> buffer)
	{
		int num = buffer.Length;
		int num2 = 0;
		try
		{
			while (num2 < num)
			{
				int num3 = ReadByte();
				if (num3 < 0)
				{
					break;
				}
				buffer[num2++] = (byte)num3;
			}
		}
		catch (IOException) when (num2 > 0)
		{
		}
		return num2;
	}

	public override ValueTask<int> ReadAsync(Memory<byte> destination, CancellationToken cancellationToken = default(CancellationToken))
	{
		return StreamCopyHelper.bgaq(this, destination, cancellationToken);
	}

	public sealed override long Seek(long offset, SeekOrigin origin)
	{
		throw new NotSupportedException();
	}

	public sealed override void SetLength(long value)
	{
		throw new NotSupportedException();
	}

	public sealed override void Write(byte[] buffer, int offset, int count)
	{
		throw new NotSupportedException();
	}

	public override void Write(ReadOnlySpan<byte> buffer)
	{
		throw new NotSupportedException();
	}

	public override ValueTask WriteAsync(ReadOnlyMemory<byte> source, CancellationToken cancellationToken = default(CancellationToken))
	{
		throw new NotSupportedException();
	}
}
internal sealed class LargeBufferProfile2 : BufferedConfigBase
{
	public LargeBufferProfile2() : base(248)
	{
		edfj(1000u);
		dvoq(200u);
	}
}
internal sealed class KeyPairParams : ByteSink
{
	private readonly CurveKey firstPoint;

	private readonly CurveKey secondPoint;

	private readonly NamedKeyReference keyReference;

	/// <summary>
	/// Both points are null-checked before gcjc is called on them. They must report equal gcjc
	/// values, and a supplied reference must match that same value.
	/// </summary>
	public KeyPairParams(CurveKey point, CurveKey other, NamedKeyReference reference)
	{
		if (point == null)
		{
			throw new ArgumentNullException(StringCache.LookupString(-1644710273));
		}
		if (other == null)
		{
			throw new ArgumentNullException(StringCache.LookupString(-1644710288));
		}
		PublicKeyInfo2 curve = point.gcjc();
		if (!curve.Equals(other.gcjc()))
		{
			throw new ArgumentException(StringCache.LookupString(-1644710299));
		}
		if (reference == null)
		{
			// With no reference given, one is built from curve.gddu() and other.fwpb() on that
			// shared curve value.
			reference = new NamedKeyReference(new iqo().__n6f7cf7b5d704c0fc53d15972(curve.gddu(), other.fwpb()), curve);
		}
		else if (!curve.Equals(reference.gcjc()))
		{
			throw new ArgumentException(StringCache.LookupString(-1644709924));
		}
		firstPoint = point;
		secondPoint = other;
		keyReference = reference;
	}
}
/// <summary>
/// Each category code is baseCode plus an offset, for example ErrorRange2051000 = 2000000 + 51000 =
/// 2051000. Every category shares the single-entry categoryNames list, and two categories pass an
/// extra string.
/// </summary>
internal sealed class ErrorCodeTable3 : AlgorithmBase
{
	/// <summary>
	/// Static initializers run in textual order, so categoryNames and baseCode must stay above the
	/// categories; moved below, they would still be null and 0 when the categories are built.
	/// </summary>
	private static readonly IList<string> categoryNames = new List<string> { CompressionTables.aety(245095057) };

	private static readonly AlgorithmBase.CodeKind baseCode = (AlgorithmBase.CodeKind)2000000;

	public static ErrorCategory ErrorRange2001000 = new ErrorCategory(categoryNames, (int)(baseCode + 1000), CompressionTables.aety(1662488638));

	public static ErrorCategory ErrorRange2002000 = new ErrorCategory(categoryNames, (int)(baseCode + 2000), CompressionTables.aety(564355714));

	public static ErrorCategory ErrorRange2010000 = new ErrorCategory(categoryNames, (int)(baseCode + 10000), CompressionTables.aety(674438861));

	public static ErrorCategory ErrorRange2011000 = new ErrorCategory(categoryNames, (int)(baseCode + 11000), CompressionTables.aety(13003674));

	public static ErrorCategory ErrorRange2012000 = new ErrorCategory(categoryNames, (int)(baseCode + 12000), CompressionTables.aety(2092869788));

	public static ErrorCategory ErrorRange2013000 = new ErrorCategory(categoryNames, (int)(baseCode + 13000), CompressionTables.aety(7228775));

	public static ErrorCategory ErrorRange2014000 = new ErrorCategory(categoryNames, (int)(baseCode + 14000), CompressionTables.aety(2127597429));

	public static ErrorCategory ErrorRange2015000 = new ErrorCategory(categoryNames, (int)(baseCode + 15000), CompressionTables.aety(886835478));

	public static ErrorCategory ErrorRange2040000 = new ErrorCategory(categoryNames, (int)(baseCode + 40000), CompressionTables.aety(963694409));

	public static ErrorCategory ErrorRange2041000 = new ErrorCategory(categoryNames, (int)(baseCode + 41000), CompressionTables.aety(1421215067));

	public static ErrorCategory ErrorRange2051000 = new ErrorCategory(categoryNames, (int)(baseCode + 51000), CompressionTables.aety(1701040945), CompressionTables.aety(711323786));

	public static ErrorCategory ErrorRange2052000 = new ErrorCategory(categoryNames, (int)(baseCode + 52000), CompressionTables.aety(789531486));

	public static ErrorCategory ErrorRange2061000 = new ErrorCategory(categoryNames, (int)(baseCode + 61000), CompressionTables.aety(843944072));

	public static ErrorCategory ErrorRange2062000 = new ErrorCategory(categoryNames, (int)(baseCode + 62000), CompressionTables.aety(1659146055));

	public static ErrorCategory ErrorRange2063000 = new ErrorCategory(categoryNames, (int)(baseCode + 63000), CompressionTables.aety(941492998));

	public static ErrorCategory ErrorRange2064000 = new ErrorCategory(categoryNames, (int)(baseCode + 64000), CompressionTables.aety(1596034500));

	public static ErrorCategory ErrorRange2065000 = new ErrorCategory(categoryNames, (int)(baseCode + 65000), CompressionTables.aety(447577281));

	public static ErrorCategory ErrorRange2071000 = new ErrorCategory(categoryNames, (int)(baseCode + 71000), CompressionTables.aety(1234651419));

	public static ErrorCategory ErrorRange2072000 = new ErrorCategory(categoryNames, (int)(baseCode + 72000), CompressionTables.aety(1124017038), CompressionTables.aety(2142888344));

	public static ErrorCategory ErrorRange2080000 = new ErrorCategory(categoryNames, (int)(baseCode + 80000), CompressionTables.aety(905161047));
}
/// <summary>
/// Same pattern as PrimaryServiceRegistry, under profile 50031, with a separate dbj instance for
/// each adapter.
/// </summary>
internal sealed class SecondaryServiceRegistry : RegistryBase
{
	public SecondaryServiceRegistry()
		: base((ProfileId)50031)
	{
		exvr(new CipherPart(new dbj()));
		exvr(new ProcessorAdapter(new dbj()));
	}
}
internal sealed class ServiceHandle3 : EvaluatorBase
{
	private readonly IIndexProvider indexProvider;

	public ServiceHandle3(IIndexProvider unsignedPointer)
	{
		indexProvider = unsignedPointer;
	}
}
internal class ProtocolConfig : RecordBase
{
	/// <summary>
	/// isFlagged starts false and isEnabled starts true.
	/// </summary>
	internal bool isFlagged;

	internal bool isEnabled = true;

	/// <summary>
	/// Six entries: four tied to a ProfileId and two built without one. In C#, field initializers
	/// run before the base constructor, so this list exists before base(profileId) executes.
	/// </summary>
	internal jef defaultEntries = new jef
	{
		new GeneratedKey(ByteTableTwentyThree.dzub(1954107925), (ProfileId)34041),
		new GeneratedKey(ByteTableTwentyThree.dzub(1146531428)),
		new GeneratedKey(ByteTableTwentyThree.dzub(1220533427)),
		new GeneratedKey(ByteTableTwentyThree.dzub(223532392), (ProfileId)34042),
		new GeneratedKey(ByteTableTwentyThree.dzub(384708059), (ProfileId)34039),
		new GeneratedKey(ByteTableTwentyThree.dzub(793921780), (ProfileId)34036)
	};

	public ProtocolConfig(ProfileId profileId)
		: base(profileId)
	{
		// Differs from TimerConfig in the Mode (33, not 1), the markers (1 and 3, not 2 and 66)
		// and in passing only gann() to bgac.
		bfzz(new SessionOptions2((Mode)33, (AccessFlags)16, (BaudRate)500000u, (HashAlgorithm)11, (PaddingMode2)1));
		bfzz(new TaggedId((ushort)2016, (Category)10));
		bfzz((Marker)1);
		bgaa((Marker)3);
		bgac(gann());
	}
}
internal sealed class KeyedBytes
{
	private readonly int id;

	private readonly byte[] data;

	/// <summary>
	/// The array reference is stored as given, so later changes the caller makes to data are
	/// visible here.
	/// </summary>
	public KeyedBytes(int id, byte[] data)
	{
		this.id = id;
		this.data = data;
	}
}
internal sealed class EncodedKeyHandler : IdentifiedObject
{
	private readonly ByteBlob blob;

	private readonly UtcDateHeader header;

	private readonly RixWrapper flags;

	public EncodedKeyHandler(byte[] value, UtcDateHeader header, RixWrapper sigFlags)
	{
		// value is stored only as converted by DefaultSource3.dvbz; header and flags are kept as
		// given.
		blob = DefaultSource3.dvbz(value);
		this.header = header;
		flags = sigFlags;
	}
}
internal readonly partial struct Point2 : IPair<int>, IEquatable<IPair<int>>, IEquatable<Point2>
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly int firstValue;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly int secondValue;

	public Point2(int a, int b)
		: this()
	{
		fwli(a);
		fwlj(b);
	}

	public static bool operator ==(Point2 left, Point2 right)
	{
		return left.__nb8cee47efa519f7867a52e89() == right.__nb8cee47efa519f7867a52e89() && left.__nf037f2016ffc4d80a71ac71a() == right.__nf037f2016ffc4d80a71ac71a();
	}

	public static bool operator !=(Point2 left, Point2 right)
	{
		return !(left == right);
	}

	public bool Equals(IPair<int> other)
	{
		// Unlike Equals(object), a null argument here throws instead of returning false.
		if (other == null)
		{
			throw new ArgumentNullException();
		}
		return __nb8cee47efa519f7867a52e89().Equals(other.__nb8cee47efa519f7867a52e89()) && __nf037f2016ffc4d80a71ac71a().Equals(other.__nf037f2016ffc4d80a71ac71a());
	}

	public bool Equals(Point2 other)
	{
		return __nb8cee47efa519f7867a52e89().Equals(other.__nb8cee47efa519f7867a52e89()) && __nf037f2016ffc4d80a71ac71a().Equals(other.__nf037f2016ffc4d80a71ac71a());
	}

	public override bool Equals(object obj)
	{
		if (obj != null)
		{
			// Only a boxed Point2 can compare equal here; another IPair<int> with the same two
			// components yields false, although Equals(IPair<int>) would return true for it.
			return obj is Point2 && Equals((Point2)obj);
		}
		return false;
	}

	public override int GetHashCode()
	{
		// Multiplies the first component by 397 and XORs the second, for example (1, 2) gives 397
		// ^ 2 = 399; overflow wraps in the default unchecked context.
		return __nb8cee47efa519f7867a52e89() * 397 ^ __nf037f2016ffc4d80a71ac71a();
	}

	public override string ToString()
	{
		int value = __nb8cee47efa519f7867a52e89();
		int value2 = __nf037f2016ffc4d80a71ac71a();
		long value3 = fwlj();
		// Joins the two components and the long from fwlj() with separator strings from
		// CipherTableD2.
		return value + CipherTableD2.eokf(290549370) + value2 + CipherTableD2.eokf(797316343) + value3 + CipherTableD2.eokf(664101122);
	}
}
internal sealed class ConnectionSettings6 : OptionsBase3
{
	/// <summary>
	/// Defaults are 200 and 1000; retryCount starts at 0 and both targets stay null until assigned.
	/// </summary>
	public int batchSize = 200;

	public int timeoutMilliseconds = 1000;

	public ConnectionHandle primaryTarget;

	public ConnectionHandle secondaryTarget;

	public int retryCount;
}
internal sealed class ChunkProfile : BufferedConfigBase
{
	public byte chunkFlag;

	/// <summary>
	/// Starts as an empty array rather than null.
	/// </summary>
	public byte[] chunkPayload = Array.Empty<byte>();

	public ChunkProfile() : base(241)
	{
		edfj(1000u);
		dvoq(200u);
	}
}
internal sealed class StartTimeRecorder
{
	private readonly RequestRouter2 router;

	private readonly DateTime startTime;

	public StartTimeRecorder(RequestRouter2 currentRouter)
	{
		router = currentRouter;
		try
		{
			DateTime recordedTime = currentRouter.gbrc().gbmn();
			startTime = recordedTime;
		}
		catch (Exception ex)
		{
			// Any failure while reading the start time becomes an eyo whose text appends the
			// original message; the original exception is not attached, so its stack trace is not
			// carried along.
			throw new eyo(StringCache.LookupString(-1644899471) + ex.Message);
		}
	}
}
internal sealed class ZeroWindowSource : BaseReader
{
	private readonly NamedAlgorithm algorithm;

	public ZeroWindowSource(EntropyRandom random, NamedAlgorithm value)
		: base(random, 0)
	{
		// Passes 0 to the base and rejects a null algorithm before the object can be used.
		algorithm = value ?? throw new ArgumentNullException(StringCache.LookupString(-1644710526));
	}
}
internal sealed class PairedHandler : IdentifiedObject
{
	private readonly Cipher cipher;

	private readonly BitStringValue bits;

	public PairedHandler(Cipher cipher, BitStringValue bits)
	{
		this.cipher = cipher;
		this.bits = bits;
	}
}
internal readonly partial struct UnitDefinition2 : IUnitBase<UnitDefinition2>, INamedResource
{
	/// <summary>
	/// KilogramUnit passes no factor or exponent, so it takes whatever the constructor defaults
	/// are. For Gram and Milligram the factor equals ten to the last argument (0.001 with -3, 1E-06
	/// with -6), while both pound entries pass 0 with factors that are not powers of ten.
	/// </summary>
	public static readonly CurveMapping<UnitDefinition2> KilogramUnit = new CurveMapping<UnitDefinition2>((UnitCode)220, efx.awov(1212950156), efx.awov(1020373935));

	public static readonly CurveMapping<UnitDefinition2> Gram = new CurveMapping<UnitDefinition2>((UnitCode)223, efx.awov(484265516), efx.awov(1695932015), 0.001, -3);

	public static readonly CurveMapping<UnitDefinition2> Milligram = new CurveMapping<UnitDefinition2>((UnitCode)224, efx.awov(141482860), efx.awov(884345526), 1E-06, -6);

	public static readonly CurveMapping<UnitDefinition2> MicroPound = new CurveMapping<UnitDefinition2>((UnitCode)230, efx.awov(1454038202), efx.awov(229918349), 4.5359237000000005E-07, 0);

	public static readonly CurveMapping<UnitDefinition2> Pound = new CurveMapping<UnitDefinition2>((UnitCode)237, efx.awov(284603074), efx.awov(1051127418), 0.45359237, 0);

	public override string ToString()
	{
		return __nfe543e201dd7e4dfc65b411c();
	}
}
internal class TimerConfig : RecordBase
{
	public TimerConfig(ProfileId profileId)
		: base(profileId)
	{
		bfzz(new SessionOptions2((Mode)1, (AccessFlags)16, (BaudRate)500000u, (HashAlgorithm)11, (PaddingMode2)1));
		bfzz(new TaggedId((ushort)2016, (Category)10));
		bfzz((Marker)2);
		bgaa((Marker)66);
		// Unlike ProtocolConfig, bgac receives gann() combined with ganq() by bitwise OR.
		bgac(gann() | ganq());
	}
}
internal sealed class SmallBufferProfile : BufferedConfigBase
{
	public SmallBufferProfile()
		: base(234)
	{
		edfj(1000u);
		dvoq(200u);
	}
}
internal sealed class PairedBytes : CipherBase2
{
	private readonly byte[] secondBytes;

	private readonly byte[] firstBytes;

	/// <summary>
	/// Although secondBytes is declared first, privateKey goes to firstBytes and chainCode to
	/// secondBytes; neither array is copied.
	/// </summary>
	public PairedBytes(byte[] privateKey, byte[] chainCode)
	{
		firstBytes = privateKey;
		secondBytes = chainCode;
	}
}
internal sealed class NamedRecord : IFormattable
{
	public readonly int recordId;

	public readonly string recordName;

	public readonly Marker2 recordKind;

	public readonly byte recordFlag;

	public readonly byte recordSecondFlag;

	internal NamedRecord(int id, string name, Marker2 level, byte value)
	{
		// Rejects id 0, a null or empty name, Marker2.eomb and a zero flag. The single-flag form
		// leaves recordSecondFlag at 0, so 0 marks a record without a second flag.
		if (id == 0 || string.IsNullOrEmpty(name) || level == Marker2.eomb || value == 0)
		{
			throw new ArgumentException();
		}
		recordId = id;
		recordName = name;
		recordKind = level;
		recordFlag = value;
	}

	internal NamedRecord(int id, string name, Marker2 level, byte value, byte secondValue)
		: this(id, name, level, value)
	{
		if (secondValue == 0)
		{
			throw new ArgumentException();
		}
		recordSecondFlag = secondValue;
	}

	public override string ToString()
	{
		return ToString(ResourceTables9.cijq(937132949), CultureInfo.CurrentCulture);
	}

	public string ToString(string format, IFormatProvider formatProvider)
	{
		// An empty format is replaced by a default from ResourceTables9, and a null provider falls
		// back to the current culture.
		if (string.IsNullOrEmpty(format))
		{
			format = ResourceTables9.cijq(1930314930);
		}
		if (formatProvider == null)
		{
			formatProvider = CultureInfo.CurrentCulture;
		}
		string text = format;
		string text2 = text;
		// Two specific format strings select a fixed string or recordName. Any other format calls
		// ToString twice with other formats and joins the two results with string.Format.
		string result = ((text2 == StringCache.LookupString(-1645124566)) ? ResourceTables9.cijq(1728830976) : ((!(text2 == StringCache.LookupString(-1645124574))) ? string.Format(ResourceTables9.cijq(2004356403), ToString(ResourceTables9.cijq(915586293), formatProvider), ToString(ResourceTables9.cijq(1515965870), formatProvider)) : recordName));
		return result;
	}
}
internal sealed partial class SettingsPanel5 : UserControl
{
	private IContainer components = null;

	private ByteSource2 dataSource;

	private ComboBox firstComboBox;

	private TextBox valueTextBox;

	private Button firstButton;

	private Button secondButton;

	private ComboBox secondComboBox;

	private ComboBox baudRateComboBox;

	private ComboBox thirdComboBox;

	private Button thirdButton;

	private ComboBox fourthComboBox;

	public SettingsPanel5()
	{
		// baudRateComboBox has no initializer here, so gefs must assign it before the loop below
		// uses it.
		gefs();
		base.Disposed += fwoq;
		BaudRate[] array = (BaudRate[])Enum.GetValues(typeof(BaudRate));
		// Enum.GetValues lists every declared BaudRate value, sorted by value, and each becomes
		// one item labelled by FlagNames.efpg.
		foreach (BaudRate value in array)
		{
			baudRateComboBox.Items.Add(new LabeledItem<BaudRate>(FlagNames.efpg(value), value));
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Without a DisplayMember, a ComboBox shows each item's ToString, so the label is displayed
	/// while itemValue carries the enum value.
	/// </summary>
	private readonly struct LabeledItem<T>
	{
		private readonly string label;

		public readonly T itemValue;

		public LabeledItem(string label, T value)
		{
			this.label = label;
			itemValue = value;
		}

		public override string ToString()
		{
			return label;
		}
	}
}
internal sealed class MediumBufferProfile : BufferedConfigBase
{
	public MediumBufferProfile() : base(206)
	{
		edfj(1000u);
		dvoq(200u);
	}
}
internal sealed partial class CurveKey : NamedResolver2
{
	private readonly Org.BouncyCastle.Math.BigInteger reducedValue;

	/// <summary>
	/// Stores value only after passing it through gcjc().eook, and both constructors do the same.
	/// </summary>
	public CurveKey(string name, Org.BouncyCastle.Math.BigInteger value, PublicKeyInfo2 info)
		: base(name, true, info)
	{
		reducedValue = gcjc().eook(value);
	}

	public CurveKey(string name, Org.BouncyCastle.Math.BigInteger value, EncodedText text)
		: base(name, true, text)
	{
		reducedValue = gcjc().eook(value);
	}

	public override bool Equals(object o)
	{
		// Non-CurveKey objects, including null, are unequal; otherwise the comparison is delegated
		// to fwpb.
		CurveKey other = o as CurveKey;
		if (other == null)
		{
			return false;
		}
		return fwpb(other);
	}

	public override int GetHashCode()
	{
		// XORs the stored value's hash with the base hash; objects that fwpb reports equal need
		// matching values for both hashes.
		return reducedValue.GetHashCode() ^ base.GetHashCode();
	}
}
