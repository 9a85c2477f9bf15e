/*
 * A FrameBase with an id, built through three chained constructors. Each constructor adds one
 * argument to the one before it and passes its value on to __neb47a3192c900af9013f75a9.
 */
using System.Diagnostics;

internal sealed partial class FlaggedFrame : FrameBase, IFrameHandler
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool flagged;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Payload3 payload;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private uint value;

	public FlaggedFrame(ushort id, Payload3 payload)
		: base(id)
	{
		__neb47a3192c900af9013f75a9(payload);
		diiy = true;
	}

	/// <summary>
	/// Chaining runs the payload constructor first, including setting diiy. This one then passes
	/// the bool flags != 0, so flags of 0 passes false, and stores flags in aaci.
	/// </summary>
	public FlaggedFrame(ushort id, uint flags, Payload3 payload)
		: this(id, payload)
	{
		__neb47a3192c900af9013f75a9(flags != 0u);
		aaci = flags;
	}

	/// <summary>
	/// Both earlier steps finish, in order, before extra is passed on.
	/// </summary>
	public FlaggedFrame(ushort id, uint flags, Payload3 payload, uint extra)
		: this(id, flags, payload)
	{
		__neb47a3192c900af9013f75a9(extra);
	}
}
