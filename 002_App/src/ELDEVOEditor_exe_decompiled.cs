/*
 * Groups small helper types: an integer holder with getter and setter pairs and two comparisons, a
 * disposable base that owns a required stream, static lookup tables, a provider that derives its
 * parameters from its state, and an immutable four-string key. None of these types calls another
 * here. StreamHolder and BoundProvider do their work in their constructors. LookupTables62 fills
 * its tables the first time the type is used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

/// <summary>
/// Holds four integers that are read and written only through method pairs; each starts at zero.
/// </summary>
internal sealed class Metrics<T> : CollectionResult<T>
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int first;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int second;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int third;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int fourth;

	public int GetFirst()
	{
		return first;
	}

	public void SetFirst(int value)
	{
		first = value;
	}

	public int GetSecond()
	{
		return second;
	}

	public void SetSecond(int value)
	{
		second = value;
	}

	public int GetThird()
	{
		return third;
	}

	public void SetThird(int value)
	{
		third = value;
	}

	public int GetFourth()
	{
		return fourth;
	}

	public void SetFourth(int value)
	{
		fourth = value;
	}

	/// <summary>
	/// True for 2 and above, so a new instance with first at 0 gives false.
	/// </summary>
	public bool IsFirstAboveOne()
	{
		return GetFirst() > 1;
	}

	/// <summary>
	/// Compares first with second, not with third: first 3 and second 5 gives true.
	/// </summary>
	public bool IsFirstBelowThird()
	{
		return GetFirst() < GetSecond();
	}
}
internal sealed class StringCatalog2 : ConditionalHandler<string>
{
	/// <summary>
	/// ByteMatcher stays null until some code assigns it, and Instance is created once, when the
	/// nested type is initialized.
	/// </summary>
	[Serializable]
	private sealed class FilterHolder
	{
		public static Func<byte, bool> ByteMatcher;

		public static readonly FilterHolder Instance = new FilterHolder();
	}
}
internal abstract partial class StreamHolder : IDisposable
{
	private Stream stream;

	/// <summary>
	/// Rejects a null stream at once, so derived members can use the stream without checking it.
	/// </summary>
	protected StreamHolder(Stream stream)
	{
		this.stream = stream ?? throw new ArgumentNullException(StringCache.LookupString(-1645108308));
	}

	/// <summary>
	/// Calls the disposing overload, then tells the runtime not to run this object's finalizer,
	/// since cleanup has already happened.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	protected abstract void ReleaseBuffers();

	public abstract void ReleaseEntries(IdentifiedObject entries);

	public abstract void ReleaseHeader(ReaderBase header);

	public abstract Stream OpenStream();
}
internal static class LookupTables62
{
	private static readonly List<byte> seed;

	private static readonly Dictionary<int, byte[]> keyTable;

	private static readonly Dictionary<int, byte[]> nonceTable;

	private static readonly Dictionary<int, byte[]> spareTable;

	private static readonly UnicodeEncoding encoding;

	/// <summary>
	/// Runs once, before the type is first used. Key and nonce entries share the same integer ids,
	/// so one id finds its pair in both tables, and spareTable stays empty.
	/// </summary>
	static LookupTables62()
	{
		seed = new List<byte>(new byte[16]);
		keyTable = new Dictionary<int, byte[]>();
		nonceTable = new Dictionary<int, byte[]>();
		spareTable = new Dictionary<int, byte[]>();
		encoding = new UnicodeEncoding();
		keyTable[1293795065] = new byte[16];
		keyTable[1985511087] = new byte[16];
		nonceTable[1985511087] = new byte[12];
		keyTable[1901434660] = new byte[96];
		nonceTable[1901434660] = new byte[82];
		keyTable[1743988687] = new byte[96];
		nonceTable[1743988687] = new byte[82];
		nonceTable[1293795065] = new byte[12];
	}
}
internal sealed partial class BoundProvider : IKeyMaterialSource
{
	protected readonly NonNullHolder primaryInput;

	protected readonly ResultState state;

	protected readonly DomainParameters6 parameters;

	/// <summary>
	/// Both fields are set before CreateParameters runs, so parameters are built from the state
	/// passed in here.
	/// </summary>
	public BoundProvider(NonNullHolder primaryInput, ResultState state)
	{
		this.primaryInput = primaryInput;
		this.state = state;
		parameters = CreateParameters(state);
	}
}
/// <summary>
/// Record equality compares all four strings, so keys with equal values are equal and hash alike.
/// </summary>
internal sealed record BindingKey : IEquatable<BindingKey>
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string source;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string groupName;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string variable;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string value;

	/// <summary>
	/// Leaves Source null, so this key never equals one built with a non-null source and otherwise
	/// the same values.
	/// </summary>
	public BindingKey(string groupName, string variable, string value)
	{
		GroupName = groupName;
		Variable = variable;
		Value = value;
	}

	public BindingKey(string source, string groupName, string variable, string value)
	{
		Source = source;
		GroupName = groupName;
		Variable = variable;
		Value = value;
	}

	/// <summary>
	/// Init-only, so a key cannot change after creation; a with-expression makes a changed copy
	/// instead.
	/// </summary>
	public string Source
	{
		get
		{
			return source;
		}
		init
		{
			source = value;
		}
	}

	public string GroupName
	{
		get
		{
			return groupName;
		}
		init
		{
			groupName = value;
		}
	}

	public string Variable
	{
		get
		{
			return variable;
		}
		init
		{
			variable = value;
		}
	}

	public string Value
	{
		get
		{
			return this.value;
		}
		init
		{
			this.value = value;
		}
	}
}
