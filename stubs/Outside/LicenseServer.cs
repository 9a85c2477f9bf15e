// Stand-in for the licence web service (licence backup and credit resync). It always refuses:
// every request is answered "License not found" with no fields. It contacts nothing.
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using ns19;

namespace Stubs
{
	internal sealed class LicenseServer : ILicenseServer
	{
		public Task<ReadResult> imethod_0(string service, Dictionary<ResponseKey, object> request, CancellationToken token)
		{
			return Task.FromResult(new ReadResult(ResultStatus.const_2, WebExceptionStatus.Success, HttpStatusCode.OK, new Dictionary<ResponseKey, object>()));
		}
	}
}
