/*
 * String collection over a ClassRuntime, tagged with a byte type code. The constructor sets only
 * the code, so the two flags start false and the two nullable ints start null.
 */
using System.Diagnostics;
using System.IO.Compression;

internal sealed class TaggedStringCollection : CollectionBase<string>
{
	private readonly byte code;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool firstFlag;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool secondFlag;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? firstValue;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? secondValue;

	public TaggedStringCollection(ClassRuntime runtime, byte typeCode)
	: base(runtime)
	{
		code = typeCode;
	}
}
