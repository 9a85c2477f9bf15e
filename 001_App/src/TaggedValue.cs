/*
 * Tagged value with three chained constructors. Each longer constructor first runs the shorter
 * one, then adds in turn a version flag and value and then an expected size.
 */
using System.Diagnostics;

internal sealed partial class TaggedValue : ock, IFrameHandler
{
	public TaggedValue(ushort extensionType, Payload3 renegotiatedConnection) : base(extensionType)
	{
		// The connection is stored through the helper before diiy is set to true.
		this.__neb47a3192c900af9013f75a9(renegotiatedConnection);
		this.diiy = true;
	}

	public TaggedValue(ushort extensionType, uint serverVersion, Payload3 renegotiatedConnection) : this(extensionType, renegotiatedConnection)
	{
		// Passes whether serverVersion is nonzero. For example, 0 gives false, and aaci still
		// stores 0.
		this.__neb47a3192c900af9013f75a9(serverVersion != 0U);
		this.aaci = serverVersion;
	}

	public TaggedValue(ushort extensionType, uint serverVersion, Payload3 renegotiatedConnection, uint expectedDataSize) : this(extensionType, serverVersion, renegotiatedConnection)
	{
		// Runs after both chained constructors, so the expected size is applied last.
		this.__neb47a3192c900af9013f75a9(expectedDataSize);
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool enabled;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Payload3 payload;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private uint expectedSize;

	private RecordEntry entry;
}
