using System;
using System.Threading;
using System.Threading.Tasks;
using ns19;
using ns46;

namespace ns27
{
	/// <summary>
	/// The conversion engine: sends a tune or a file to the converter host and hands back its
	/// answer.
	/// </summary>
	internal sealed class ExportMode
	{
		/// <summary>
		/// The file formats. const_1 is the editor's own tune file; the default means "unknown".
		/// </summary>
		internal enum FileFormat
		{
			const_0,
			const_1,
			/// <summary>.bin</summary>
			const_2,
			/// <summary>.stk</summary>
			const_3,
			/// <summary>.epq</summary>
			const_5 = 5,
			/// <summary>.vbf</summary>
			const_7 = 7,
			/// <summary>.hex, .h32</summary>
			const_8
		}

		private readonly IConverterHost host;

		private readonly IProgress<Tuple<int, string>> progress;

		/// <summary>
		/// The number of the engine that answered the last conversion.
		/// </summary>
		internal uint engineNumber;

		public ExportMode(IConverterHost host, IProgress<Tuple<int, string>> progress)
		{
			this.host = host;
			this.progress = progress;
		}

		internal async Task<DownloadResult> Convert(byte[] data, FileFormat source, string name, FileFormat target, byte filler, bool realOffsets, CancellationToken token)
		{
			if (this.host == null)
			{
				return new DownloadResult(ResultStatus.const_4, null);
			}
			this.progress.Report(Tuple.Create(0, "Sending"));
			DownloadResult result = await this.host.Convert(data, source, name, target, filler, realOffsets, this.progress, token);
			if (result.fields != null && result.fields.ContainsKey(ResponseKey.const_42))
			{
				this.engineNumber = (uint)result.fields[ResponseKey.const_42];
			}
			this.progress.Report(Tuple.Create(100, StatusText.GetText(result.GetStatus())));
			return result;
		}
	}
}
