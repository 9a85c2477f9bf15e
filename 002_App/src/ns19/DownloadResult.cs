using System.Collections.Generic;

namespace ns19
{
	/// <summary>
	/// A service's answer: how it ended and the fields it sent back.
	/// </summary>
	internal sealed class DownloadResult
	{
		private readonly ResultStatus status;

		internal readonly Dictionary<ResponseKey, object> fields;

		public DownloadResult(ResultStatus status, Dictionary<ResponseKey, object> fields)
		{
			this.status = status;
			this.fields = fields;
		}

		internal ResultStatus GetStatus()
		{
			return this.status;
		}
	}
}
