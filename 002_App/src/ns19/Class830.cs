using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ns46;

namespace ns19
{
	/// <summary>
	/// Licence backup: sends an earlier interface's serial and its licence count to the licence
	/// service to keep.
	/// </summary>
	internal sealed class Class830
	{
		private readonly IConverterHost host;

		private readonly IProgress<Tuple<int, string>> progress;

		/// <summary>The number of licence records the interface holds.</summary>
		internal byte byte_0;

		/// <summary>The interface's serial.</summary>
		internal uint uint_0;

		public Class830(IConverterHost host, IProgress<Tuple<int, string>> progress)
		{
			this.host = host;
			this.progress = progress;
		}

		internal async Task<ReadResult> method_0(CancellationToken token)
		{
			this.progress.Report(Tuple.Create(50, "Backing up licenses..."));
			Dictionary<ResponseKey, object> request = new Dictionary<ResponseKey, object>
			{
				{ ResponseKey.const_56, this.uint_0 },
				{ ResponseKey.const_57, this.byte_0 }
			};
			ReadResult result = await ns6.AppSession.LicenseServer.imethod_0("backup", request, token);
			this.progress.Report(Tuple.Create(100, StatusText.GetText(result.method_0())));
			return result;
		}
	}
}
