using System.Collections.Generic;
using System.Diagnostics;

internal static partial class ChunkStates
{
	/// <summary>
	/// Kind, position and a value list kept together as one unit.
	/// </summary>
	internal struct ChunkState
	{
		internal ChunkState(ChunkStates.ChunkKind kind, int index, List<int> values)
		{
			this.kind = kind;
			this.index = index;
			// The list is stored by reference, so later changes by the caller show up here.
			this.values = values;
		}

		/// <summary>
		/// Hidden from the debugger variable view.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ChunkStates.ChunkKind kind;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int index;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<int> values;
	}
}
