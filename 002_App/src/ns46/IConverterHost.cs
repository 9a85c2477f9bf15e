using System;
using System.Threading;
using System.Threading.Tasks;
using ns19;
using ns27;

namespace ns46
{
	/// <summary>
	/// The host program the editor hands its outside work to: it converts tunes between file
	/// formats and keeps a log of what the editor tells it.
	/// </summary>
	internal interface IConverterHost
	{
		/// <summary>Adds a line to the host's log.</summary>
		void AddToLog(string message);

		/// <summary>
		/// Converts data of one file format into another; the answer holds the resulting files.
		/// </summary>
		Task<DownloadResult> Convert(byte[] data, ExportMode.FileFormat source, string name, ExportMode.FileFormat target, byte filler, bool realOffsets, IProgress<Tuple<int, string>> progress, CancellationToken token);
	}
}
