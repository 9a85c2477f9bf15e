using System.Collections.Generic;

namespace ns60
{
	/// <summary>
	/// An earlier interface's licence blocks, by category: each a range from int_0 to int_1.
	/// </summary>
	internal sealed class BlockTable : Dictionary<byte, BlockTable.Block>
	{
		internal sealed class Block
		{
			internal int int_0;

			internal int int_1;
		}
	}
}
