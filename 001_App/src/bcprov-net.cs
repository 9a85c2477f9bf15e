/*
 * Declares types for an OpenPGP-style packet layer and some helpers around it: algorithm
 * descriptors that choose a signature engine by numeric id, session-key, signature and padding
 * packets, an address-like reference value, a formatted value with several format switches, a
 * cache store that builds prefixed entries, mass units with conversion factors, and small holders.
 * The packet types pass a PacketTag to MessageHandlerBase. The stream constructors read a
 * BinaryInput strictly in field order, so each read relies on the previous one having advanced the
 * stream. Where checks exist, they sit in constructors, which throw on unsupported ids, bad
 * lengths or null arguments.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

/// <summary>
/// Holds an algorithm's name, id, size bounds, flag and extra value, and builds the matching
/// signature engine from the id.
/// </summary>
internal sealed class AlgorithmInfo : KeyBase2
{
    private static readonly int[] _sizeSet1;

    private static readonly int[] _sizeSet2;

    private static readonly int[] _sizeSet3;

    private static readonly int[] _sizeSet4;

    private static readonly int[] _sizeSet5;

    public static readonly AlgorithmInfo Rsa;

    public static readonly AlgorithmInfo Dsa;

    public static readonly AlgorithmInfo ElGamal;

    public static readonly AlgorithmInfo Ecdsa;

    public static readonly AlgorithmInfo Eddsa;

    public static readonly AlgorithmInfo Ecdh;

    public static readonly AlgorithmInfo Aead;

    public static readonly AlgorithmInfo Ocb;

    public static readonly AlgorithmInfo Gcm;

    public static readonly AlgorithmInfo Eax;

    private readonly string _name;

    private readonly int _id;

    private readonly int _minSize;

    private readonly int _maxSize;

    private readonly bool _flag;

    private readonly int _extra;

    /// <summary>
    /// Set once in the constructor; the sizes array reaches only the engine and is not kept on this
    /// object.
    /// </summary>
    private readonly ISignatureEngine _engine;

    /// <summary>
    /// Only ids 12 and 13 are accepted: 12 builds nxm&lt;gof&gt;, 13 builds nxm&lt;jac&gt;, and any
    /// other id throws ArgumentException, so no descriptor can exist without an engine.
    /// </summary>
    private AlgorithmInfo(string name, int id, int minSize, int maxSize, int[] sizes, bool flag, int extra)
    {
        _name = name;
        _id = id;
        _minSize = minSize;
        _maxSize = maxSize;
        _flag = flag;
        _extra = extra;
        switch (id)
        {
            case 12:
                _engine = new nxm<gof>(id, minSize, maxSize, sizes, flag, extra);
                break;
            case 13:
                _engine = new nxm<jac>(id, minSize, maxSize, sizes, flag, extra);
                break;
            default:
                throw new ArgumentException();
        }
    }
}

/// <summary>
/// Both constructors report PacketTag.SymmetricKeyEncryptedSessionKey to the base regardless of
/// version.
/// </summary>
internal sealed class PublicKeyEncryptedPacket : MessageHandlerBase
{
    private readonly byte _version;

    private readonly Format _format;

    private readonly Header2 _header;

    private readonly BlockReader3 _reader;

    private readonly byte[] _sessionData;

    private readonly byte[] _iv;

    private readonly byte[] _tag;

    /// <summary>
    /// Builds a version 4 packet with a default header and no IV or tag.
    /// </summary>
    [Obsolete("Use 'CreateV4Packet' instead")]
    public PublicKeyEncryptedPacket(Format format, BlockReader3 reader, byte[] sessionData)
        : base(PacketTag.SymmetricKeyEncryptedSessionKey)
    {
        _version = 4;
        _format = format;
        _header = default(Header2);
        _reader = reader;
        _sessionData = sessionData;
        _iv = null;
        _tag = null;
    }

    /// <summary>
    /// Both iv and tag must be non-null, because their Length is read before any field is assigned.
    /// </summary>
    private PublicKeyEncryptedPacket(byte version, Format format, Header2 header, byte[] iv, BlockReader3 reader, byte[] sessionData, byte[] tag)
        : base(PacketTag.SymmetricKeyEncryptedSessionKey)
    {
        // The expected IV size comes from the header; a mismatch throws ArgumentException with the
        // expected and actual lengths in the message.
        int num = SizeCalc.bpop(header);
        if (num != iv.Length)
        {
            throw new ArgumentException($"{StringResolver2.tec(-1666495327)}{num}{StringResolver2.tec(-1666495412)}{iv.Length}", StringResolver2.tec(-1666495399));
        }
        // The tag length is checked against a second size taken from the same header, and is
        // rejected the same way on a mismatch.
        int num2 = SizeCalc.bpoq(header);
        if (num2 != tag.Length)
        {
            throw new ArgumentException($"{StringResolver2.tec(-1666495388)}{num2}{StringResolver2.tec(-1666495412)}{tag.Length}", StringResolver2.tec(-1666495468));
        }
        _version = version;
        _format = format;
        _header = header;
        _reader = reader;
        _sessionData = sessionData;
        _iv = iv;
        _tag = tag;
    }
}

/// <summary>
/// Equality and hashing use only the original string; the kind and host are derived from it once,
/// in the constructor.
/// </summary>
internal readonly struct Reference : IEquatable<Reference>, IKey
{
    private readonly oau _kind;

    private readonly string _value;

    private readonly string _host;

    private Reference(string value, bool strict)
    {
        // Cases by the position of '@': above 0 gives Mailbox with the host after '@' ("x@y" gives
        // host "y"). With no '@' or a leading '@', the Formatter2.dwjd test picks Subdomain first.
        // Otherwise no '@' gives Host with the whole value, and a leading '@' gives AtHost with
        // the text after it.
        int num = value.IndexOf('@');
        _value = value;
        if (num > 0)
        {
            _kind = oau.Mailbox;
            _host = value.Substring(num + 1);
        }
        else if (Formatter2.dwjd(value, StringResolver2.tec(-1666976329)))
        {
            _kind = oau.Subdomain;
            _host = value;
        }
        else if (num < 0)
        {
            _kind = oau.Host;
            _host = value;
        }
        else
        {
            _kind = oau.AtHost;
            _host = value.Substring(1);
        }
        // For Subdomain this is 1 when strict and 0 otherwise. For the other kinds it is the
        // length of the part before the host: "x@y" gives 3 - 1 = 2, Host gives 0 and AtHost gives
        // 1.
        int num2 = ((_kind == oau.Subdomain) ? (strict ? 1 : 0) : (value.Length - _host.Length));
        Assertions.cnfu(value, num2, StringResolver2.tec(-1666574724));
    }

    public bool Equals(Reference other)
    {
        return Formatter2.bwgq(_value, other._value);
    }

    public override bool Equals(object obj)
    {
        // Only a boxed Reference can compare equal; null or any other type returns false.
        if (obj is Reference)
        {
            Reference other = (Reference)obj;
            return Equals(other);
        }
        return false;
    }

    /// <summary>
    /// The hash ignores case (ordinal), so Formatter2.bwgq must treat values that differ only in
    /// case as equal, or dictionary and set lookups will disagree.
    /// </summary>
    public override int GetHashCode()
    {
        // A default struct has a null value and hashes to 0.
        if (_value != null)
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(_value);
        }
        return 0;
    }

    public override string ToString()
    {
        return _value;
    }
}

/// <summary>
/// Keeps the rules array reference exactly as passed in.
/// </summary>
internal sealed class ItemList
{
    private readonly Rule[] _rules;

    internal ItemList(Rule[] rules)
    {
        _rules = rules;
    }
}

internal sealed partial class FormattedValue : FormattedLabel
{
    private readonly string _text;

    /// <summary>
    /// Both constructors pass the label from drpx(code) and the same CursorTable value to the base;
    /// this one uses a default style.
    /// </summary>
    public FormattedValue(int code, string text)
        : base(drpx(code), (CursorTable)8389120, default(ewy))
    {
        _text = text;
    }

    public FormattedValue(int code, string text, ewy style)
        : base(drpx(code), (CursorTable)8389120, style)
    {
        _text = text;
    }

    /// <summary>
    /// Checks run in priority order: a custom formatter from the provider wins, then three
    /// recognised format strings, and any other format falls through to the composite form.
    /// </summary>
    public override string ToString(string format, IFormatProvider formatProvider)
    {
        string result;
        if (formatProvider != null && formatProvider.GetFormat(GetType()) is ICustomFormatter customFormatter)
        {
            result = customFormatter.Format(format, this, formatProvider);
        }
        else if (format == StringResolver2.tec(-1667195265))
        {
            result = string.Concat(ovw.dmfz(677202718), tml());
        }
        else if (format == StringResolver2.tec(-1666974109))
        {
            result = drpx() + tmm();
        }
        else if (format == StringResolver2.tec(-1667195385))
        {
            result = hll.bphx(Flags);
        }
        else
        {
            // The composite text starts with the tml() part. The drpx()+tmm() section is added
            // when either of the two is non-empty.
            string text = ovw.dmfz(592568268) + tml();
            if (!string.IsNullOrEmpty(drpx()) || !string.IsNullOrEmpty(tmm()))
            {
                text = text + ovw.dmfz(201256251) + drpx() + tmm();
            }
            // Only the low byte of Flags is tested, so flags set only above bit 7 (for example
            // 256) add no flag section.
            if ((byte)Flags != 0)
            {
                text = text + ovw.dmfz(467057543) + hll.bphx(Flags) + ovw.dmfz(276245033);
            }
            result = text;
        }
        return result;
    }
}

internal sealed partial class SignaturePacket : MessageHandlerBase
{
    /// <summary>
    /// The version read first selects the layout of the rest of the packet.
    /// </summary>
    private int _version;

    private int _signatureType;

    private long _creationTime;

    private ulong _keyId;

    private oan _keyAlgorithm;

    private mga _hashAlgorithm;

    private AgreementEngine[] _signature;

    private byte[] _fingerprint;

    private Rule[] _hashedData;

    private Rule[] _unhashedData;

    private byte[] _signatureEncoding;

    private readonly byte[] _extraData;

    /// <summary>
    /// The order of reads must follow the wire layout exactly. Versions 2 and 3 use a fixed header,
    /// version 4 uses subpacket arrays, and every other version throws DecodeException.
    /// </summary>
    internal SignaturePacket(BinaryInput input, bool newFormat)
        : base(PacketTag.Signature, newFormat)
    {
        _version = input.axur();
        if (_version == 3 || _version == 2)
        {
            // Versions 2 and 3 carry one byte here that is read and discarded so the following
            // fields line up.
            input.axur();
            _signatureType = input.axur();
            // The timestamp is scaled by 1000 before storing, so a read value of 5 is stored as
            // 5000.
            _creationTime = TimestampReader.dubu(input) * 1000L;
            _keyId = TimestampReader.dubv(input);
            _keyAlgorithm = (oan)input.axur();
            _hashAlgorithm = (mga)input.axur();
        }
        else if (_version == 4)
        {
            _signatureType = input.axur();
            _keyAlgorithm = (oan)input.axur();
            _hashAlgorithm = (mga)input.axur();
            _hashedData = drrb(input);
            Rule[] array = _hashedData;
            // Key id and creation time come from the hashed subpackets, taken from ljn and nyd
            // rules when they are present.
            foreach (Rule rule in array)
            {
                if (rule is ljn keyIdRule)
                {
                    _keyId = drrb(keyIdRule);
                    continue;
                }
                if (rule is nyd timeRule)
                {
                    _creationTime = drrb(timeRule);
                }
            }
            _unhashedData = drrb(input);
            Rule[] array2 = _unhashedData;
            // Only key-id rules are read from the unhashed area; one found here replaces any key
            // id taken from the hashed area.
            foreach (Rule rule2 in array2)
            {
                if (rule2 is ljn unhashedKeyIdRule)
                {
                    _keyId = drrb(unhashedKeyIdRule);
                }
            }
            dzdq();
            dzdm();
        }
        else
        {
            StreamUtil.bbqo(input);
            throw new DecodeException(StringResolver2.tec(-1666496485) + _version);
        }
        // Both accepted layouts end with the same two-byte field, read before the signature
        // values.
        _fingerprint = new byte[2];
        input.axup(_fingerprint);
        // RSA signatures carry one value; the ElGamal, DSA, ECDSA and EdDSA cases each read two,
        // in order.
        switch (_keyAlgorithm)
        {
            case oan.RsaGeneral:
            case oan.RsaSign:
            {
                AgreementEngine item = new AgreementEngine(input);
                _signature = new AgreementEngine[1] { item };
                break;
            }
            case oan.ElGamalEncrypt:
            case oan.Dsa:
            case oan.ElGamalGeneral:
            {
                AgreementEngine item2 = new AgreementEngine(input);
                AgreementEngine item3 = new AgreementEngine(input);
                _signature = new AgreementEngine[2] { item2, item3 };
                break;
            }
            case oan.ECDsa:
            case oan.EdDsa:
            {
                AgreementEngine item4 = new AgreementEngine(input);
                AgreementEngine item5 = new AgreementEngine(input);
                _signature = new AgreementEngine[2] { item4, item5 };
                break;
            }
            default:
                // Ids 100 to 110 inclusive are accepted as raw encodings with no parsed values.
                // Any other unlisted id throws IOException.
                if ((int)_keyAlgorithm < 100 || (int)_keyAlgorithm > 110)
                {
                    throw new IOException(StringResolver2.tec(-1666496457) + _keyAlgorithm);
                }
                _signature = null;
                _signatureEncoding = StreamUtil.dvor(input);
                break;
        }
    }

    /// <summary>
    /// Passes null for both subpacket arrays, then sets the creation time directly, since there is
    /// no hashed rule to take it from.
    /// </summary>
    public SignaturePacket(int version, int signatureType, long keyId, oan keyAlgorithm, mga hashAlgorithm, long creationTime, byte[] fingerprint, AgreementEngine[] signature)
        : this(version, signatureType, keyId, keyAlgorithm, hashAlgorithm, null, null, fingerprint, signature)
    {
        _creationTime = creationTime;
    }

    public SignaturePacket(int version, bool newFormat, int signatureType, long keyId, oan keyAlgorithm, mga hashAlgorithm, Rule[] hashedData, Rule[] unhashedData, byte[] fingerprint, AgreementEngine[] signature)
        : base(PacketTag.Signature, newFormat)
    {
        _version = version;
        _signatureType = signatureType;
        // A negative key id is reinterpreted as unsigned, so -1 becomes 0xFFFFFFFFFFFFFFFF.
        _keyId = (ulong)keyId;
        _keyAlgorithm = keyAlgorithm;
        _hashAlgorithm = hashAlgorithm;
        _hashedData = hashedData;
        _unhashedData = unhashedData;
        _fingerprint = fingerprint;
        _signature = signature;
        // The follow-up call runs only when hashed data was supplied.
        if (hashedData != null)
        {
            dzdm();
        }
    }
}

internal partial class CacheStore : ConfigBlock, IRecordWriter
{
    /// <summary>
    /// Each constructor adds exactly one gmf entry to the block.
    /// </summary>
    public CacheStore(DateTime time, Cipher cipher, byte[] data, ActiveKey key)
    {
        Add(new gmf(time, cipher, data, key));
    }

    public CacheStore(Cipher cipher, byte[] data, ActiveKey key)
    {
        Add(new gmf(cipher, data, key));
    }

    public CacheStore(Cipher cipher, ActiveKey key, BatchKey batch, byte[] data)
    {
        // Prepends three header bytes to the data. Five data bytes give an eight-byte array with
        // the data at indexes 3 to 7.
        byte[] array = new byte[data.Length + 3];
        Buffer.BlockCopy(data, 0, array, 3, data.Length);
        array[0] = 104;
        if (key == ActiveKey.Secondary)
        {
            array[0] = 97;
        }
        array[1] = 106;
        // A non-zero cngm() value is used directly, truncated to a byte; zero falls back to the
        // byte drrh computes from dxfp().
        array[2] = ((batch.cngm() != 0) ? ((byte)batch.cngm()) : drrh(batch.dxfp()));
        ChangeInfo entry = new gmf(cipher, array, key);
        Add(entry);
    }

    public CacheStore(Cipher cipher, ActiveKey key, BatchKey firstBatch, BatchKey secondBatch, byte[] data)
    {
        byte[] array = new byte[data.Length + 3];
        Buffer.BlockCopy(data, 0, array, 3, data.Length);
        array[0] = 108;
        // data[0] is read only for the primary key, so empty data fails there only in that case.
        // The secondary check runs last and sets the first byte to 100.
        if (key == ActiveKey.Primary && data[0] == 54)
        {
            array[0] = 109;
        }
        if (key == ActiveKey.Secondary)
        {
            array[0] = 100;
        }
        // The second batch fills byte 1 and the first batch fills byte 2, the reverse of the
        // argument order.
        array[1] = ((secondBatch.cngm() != 0) ? ((byte)secondBatch.cngm()) : drrh(secondBatch.dxfp()));
        array[2] = ((firstBatch.cngm() != 0) ? ((byte)firstBatch.cngm()) : drrh(firstBatch.dxfp()));
        ChangeInfo entry = new gmf(cipher, array, key);
        Add(entry);
    }

    /// <summary>
    /// Maps two resolved names to the lengths 80 and 24.
    /// </summary>
    private static readonly Dictionary<string, int> _knownLengths = new Dictionary<string, int>
    {
        {
            bdm.zhx(1297730343),
            80
        },
        {
            bdm.zhx(1696910984),
            24
        }
    };
}

internal readonly partial struct UnitOfMass : IComparable2<UnitOfMass>, Handler
{
    /// <summary>
    /// Kilogram is built without a factor. The other units give their size in kilograms, so 2
    /// pounds are 2 × 0.45359237 = 0.90718474 kg.
    /// </summary>
    public static readonly UnitDefinition<UnitOfMass> Kilogram = new UnitDefinition<UnitOfMass>(UnitCode.Kilogram, dih.aqha(1212950156), dih.aqha(1020373935));

    /// <summary>
    /// The last argument is -3 for gram and -6 for milligram, the power of ten in each factor, and
    /// 0 for the pound-based units.
    /// </summary>
    public static readonly UnitDefinition<UnitOfMass> Gram = new UnitDefinition<UnitOfMass>(UnitCode.Gram, dih.aqha(484265516), dih.aqha(1695932015), 0.001, -3);

    public static readonly UnitDefinition<UnitOfMass> Milligram = new UnitDefinition<UnitOfMass>(UnitCode.Milligram, dih.aqha(141482860), dih.aqha(884345526), 1E-06, -6);

    public static readonly UnitDefinition<UnitOfMass> MicroPound = new UnitDefinition<UnitOfMass>(UnitCode.MicroPound, dih.aqha(1454038202), dih.aqha(229918349), 4.5359237000000005E-07, 0);

    public static readonly UnitDefinition<UnitOfMass> Pound = new UnitDefinition<UnitOfMass>(UnitCode.Pound, dih.aqha(284603074), dih.aqha(1051127418), 0.45359237, 0);

    public override string ToString()
    {
        return __nfe543e201dd7e4dfc65b411c();
    }
}

/// <summary>
/// Passes true and the cipher spec to the base; each of the three parts goes through
/// HashHelper2.dwjp before it is stored.
/// </summary>
internal sealed class ProtectedKeyBlob : iyu
{
    internal readonly byte[] FirstPart;

    internal readonly byte[] SecondPart;

    internal readonly byte[] ThirdPart;

    public ProtectedKeyBlob(CipherSpec spec, byte[] first, byte[] second, byte[] third)
        : base(true, spec)
    {
        FirstPart = HashHelper2.dwjp(first);
        SecondPart = HashHelper2.dwjp(second);
        ThirdPart = HashHelper2.dwjp(third);
    }
}

/// <summary>
/// A mutable result holder: the three list references cannot be replaced, but their contents can be
/// changed freely.
/// </summary>
internal sealed class MatchState
{
    public bool Matched;

    public string Label;

    public readonly List<int> Starts = new List<int>();

    public readonly List<int> Ends = new List<int>();

    public readonly List<int> Lengths = new List<int>();
}

/// <summary>
/// Keeps the array reference as given; the read position starts at 0.
/// </summary>
internal sealed class ByteReader
{
    private readonly byte[] _data;

    private int _position;

    internal ByteReader(byte[] data)
    {
        _data = data;
    }
}

internal sealed class PaddingPacket : MessageHandlerBase
{
    private readonly byte[] _padding;

    /// <summary>
    /// A null input throws ArgumentNullException before anything is read.
    /// </summary>
    internal PaddingPacket(BinaryInput input, bool newFormat)
        : base(PacketTag.Padding, newFormat)
    {
        if (input == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666497851));
        }
        _padding = StreamUtil.dvor(input);
    }

    /// <summary>
    /// Generated padding is always marked new-format. Length must be at least 1 and a random source
    /// is required, and these checks run before any bytes are drawn.
    /// </summary>
    public PaddingPacket(int length, KeyMaterial8 random)
        : base(PacketTag.Padding, true)
    {
        if (length < 1)
        {
            throw new ArgumentOutOfRangeException(StringResolver2.tec(-1666497840));
        }
        if (random == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666497829));
        }
        _padding = KeyMaterial8.cxax(random, length);
    }
}

/// <summary>
/// Holds a logger and a table of messages keyed by exact CursorTable values.
/// </summary>
internal sealed class ErrorLogger : mib
{
    private readonly Microsoft.Extensions.Logging.ILogger _logger;

    /// <summary>
    /// Keys include single bits and combinations such as 96 (32|64), 262145 (262144|1), 393216
    /// (131072|262144) and 16777217. A Dictionary matches only exact keys, so a combination not
    /// listed here has no message.
    /// </summary>
    private static readonly Dictionary<CursorTable, string> _messages = new Dictionary<CursorTable, string>
    {
        {
            (CursorTable)1,
            StringResolver2.tec(-1667195353)
        },
        {
            (CursorTable)2,
            StringResolver2.tec(-1667202585)
        },
        {
            (CursorTable)4,
            StringResolver2.tec(-1667202646)
        },
        {
            (CursorTable)8,
            StringResolver2.tec(-1667202705)
        },
        {
            (CursorTable)16,
            StringResolver2.tec(-1667202763)
        },
        {
            (CursorTable)32,
            StringResolver2.tec(-1667202820)
        },
        {
            (CursorTable)64,
            StringResolver2.tec(-1667203005)
        },
        {
            (CursorTable)96,
            StringResolver2.tec(-1667203058)
        },
        {
            (CursorTable)65536,
            StringResolver2.tec(-1667202090)
        },
        {
            (CursorTable)131072,
            StringResolver2.tec(-1667202154)
        },
        {
            (CursorTable)262144,
            StringResolver2.tec(-1667202210)
        },
        {
            (CursorTable)262145,
            StringResolver2.tec(-1667202269)
        },
        {
            (CursorTable)393216,
            StringResolver2.tec(-1667202321)
        },
        {
            (CursorTable)8388864,
            StringResolver2.tec(-1667202372)
        },
        {
            (CursorTable)8389120,
            StringResolver2.tec(-1667202442)
        },
        {
            (CursorTable)16777216,
            StringResolver2.tec(-1667202508)
        },
        {
            (CursorTable)16777217,
            StringResolver2.tec(-1667201543)
        }
    };

    public ErrorLogger(Microsoft.Extensions.Logging.ILogger logger)
    {
        _logger = logger;
    }
}

/// <summary>
/// Stores a handle and a registry together as given.
/// </summary>
internal sealed class ProviderPair2
{
    private readonly HandleWrapper _handle;

    private readonly RegistryBase _registry;

    public ProviderPair2(HandleWrapper handle, RegistryBase registry)
    {
        _handle = handle;
        _registry = registry;
    }
}

