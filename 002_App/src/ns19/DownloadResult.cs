using System.Collections.Generic;

namespace ns19
{
	/// <summary>
	/// A service's answer: how it ended and the fields it sent back.
	/// </summary>
	internal sealed class DownloadResult
	{
		private readonly ResultStatus status;

		internal readonly Dictionary<ResponseKey, object> dictionary_0;

		public DownloadResult(ResultStatus status, Dictionary<ResponseKey, object> fields)
		{
			this.status = status;
			this.dictionary_0 = fields;
		}

		internal ResultStatus method_0()
		{
			return this.status;
		}
	}
}
