using System.Collections.Generic;
using System.Net;

namespace ns19
{
	/// <summary>
	/// A web service's answer: how the request ended, the network and HTTP outcome, and the
	/// fields it sent back.
	/// </summary>
	internal sealed class ReadResult
	{
		private readonly ResultStatus status;

		internal readonly WebExceptionStatus webExceptionStatus_0;

		internal readonly HttpStatusCode httpStatusCode_0;

		internal readonly Dictionary<ResponseKey, object> dictionary_0;

		public ReadResult(ResultStatus status, WebExceptionStatus network, HttpStatusCode http, Dictionary<ResponseKey, object> fields)
		{
			this.status = status;
			this.webExceptionStatus_0 = network;
			this.httpStatusCode_0 = http;
			this.dictionary_0 = fields;
		}

		internal ResultStatus method_0()
		{
			return this.status;
		}
	}
}
