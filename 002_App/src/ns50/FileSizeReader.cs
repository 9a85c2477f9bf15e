using System.Collections.Generic;
using ns60;

namespace ns50
{
	/// <summary>
	/// The size a file of segments takes when each is written at its real address.
	/// </summary>
	internal sealed class FileSizeReader
	{
		private readonly long size;

		private FileSizeReader(long size)
		{
			this.size = size;
		}

		/// <summary>
		/// Up to the end of the segment that ends last.
		/// </summary>
		internal static FileSizeReader FromSegments(IList<ModuleEntry> segments)
		{
			long end = 0;
			foreach (ModuleEntry segment in segments)
			{
				end = System.Math.Max(end, (long)segment.address + segment.data.Length);
			}
			return new FileSizeReader(end);
		}

		internal long GetSize()
		{
			return this.size;
		}
	}
}
