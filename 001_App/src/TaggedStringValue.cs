/*
 * Keeps the one-byte tag given at construction, plus cache fields for bytes, a cached flag and a
 * hash, all hidden from the debugger.
 */
using System.Diagnostics;
internal sealed class TaggedStringValue : CollectionBase<string>
{
	private readonly byte workaroundValue;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private byte[] cachedBytes;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool isCached;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? cachedHash;

	public TaggedStringValue(ClassRuntime runtime, byte tag)
		: base(runtime)
	{
		workaroundValue = tag;
	}
}
