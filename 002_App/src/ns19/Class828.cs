using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ns46;

namespace ns19
{
	/// <summary>
	/// Credit resync: sends the interface's licence area (and, in credit mode, its licence block)
	/// to the licence service, which answers with what to write back.
	/// </summary>
	internal sealed class Class828
	{
		private readonly IConverterHost host;

		private readonly IProgress<Tuple<int, string>> progress;

		public Class828(IConverterHost host, IProgress<Tuple<int, string>> progress)
		{
			this.host = host;
			this.progress = progress;
		}

		internal async Task<ReadResult> method_0(byte[] request, byte[] license, CancellationToken token)
		{
			this.progress.Report(Tuple.Create(50, "Contacting license server..."));
			Dictionary<ResponseKey, object> fields = new Dictionary<ResponseKey, object>
			{
				{ ResponseKey.const_58, request }
			};
			if (license != null)
			{
				fields[ResponseKey.const_59] = license;
			}
			ReadResult result = await ns6.AppSession.LicenseServer.imethod_0("resync", fields, token);
			this.progress.Report(Tuple.Create(100, StatusText.GetText(result.method_0())));
			return result;
		}
	}
}
