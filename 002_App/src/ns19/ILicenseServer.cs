using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ns19
{
	/// <summary>
	/// The licence web service: takes a named request with its fields and answers.
	/// </summary>
	internal interface ILicenseServer
	{
		Task<ReadResult> imethod_0(string service, Dictionary<ResponseKey, object> request, CancellationToken token);
	}
}
