// Stand-in for the outside converter host program (the party the editor hands file conversion
// to). Plain: it turns the editor's tune file into one .bin per controller (the controller's
// segments one after another, the first segment's address as pad length) and answers every
// other conversion with "not supported". Its log is a list in memory. It contacts nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using ns19;
using ns27;
using ns46;
using ns60;

namespace Stubs
{
	internal sealed class ConverterHost : IConverterHost
	{
		internal readonly List<string> Log = new List<string>();

		public void AddToLog(string message)
		{
			this.Log.Add(message);
		}

		public Task<DownloadResult> Convert(byte[] data, ExportMode.FileFormat source, string name, ExportMode.FileFormat target, byte filler, bool realOffsets, IProgress<Tuple<int, string>> progress, CancellationToken token)
		{
			if (source != ExportMode.FileFormat.const_1 || target != ExportMode.FileFormat.const_2)
			{
				return Task.FromResult(new DownloadResult(ResultStatus.const_3, null));
			}
			ParseResult<DeviceList>.ParseOutcome outcome = new ModuleExporter().method_1(data);
			if (outcome.enum19_0 != ParseStatus.const_0)
			{
				return Task.FromResult(new DownloadResult(ResultStatus.const_3, null));
			}
			Dictionary<ResponseKey, object> fields = new Dictionary<ResponseKey, object>();
			fields[ResponseKey.const_43] = true;
			fields[ResponseKey.const_42] = 1u;
			for (int i = 0; i < outcome.gparam_0.ilist_0.Count; i++)
			{
				Device device = outcome.gparam_0.ilist_0[i];
				MemoryStream bytes = new MemoryStream();
				foreach (ModuleEntry entry in device.ilist_0)
				{
					bytes.Write(entry.data, 0, entry.data.Length);
				}
				fields[(ResponseKey)(1797512700 + i)] = bytes.ToArray();
				fields[(ResponseKey)(1599724900 + i)] = Path.GetFileNameWithoutExtension(name) + (i == 0 ? string.Empty : " " + i) + ".bin";
				fields[(ResponseKey)(1614281400 + i)] = device.ilist_0.Count == 0 ? 0 : (int)device.ilist_0[0].address;
				progress.Report(Tuple.Create((i + 1) * 100 / outcome.gparam_0.ilist_0.Count, "Converting"));
			}
			return Task.FromResult(new DownloadResult(ResultStatus.const_1, fields));
		}
	}
}
