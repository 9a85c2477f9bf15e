using System;
using System.Globalization;
using System.Net;
using ns19;

namespace ns35
{
	/// <summary>
	/// The update server's answer: its status and, when a newer release is out, that release's
	/// version and download address. A request that failed keeps the network or HTTP status.
	/// </summary>
	internal sealed class UpdateCheckResult
	{
		private ResultStatus status;

		private Version version;

		private string downloadUrl;

		internal UpdateCheckResult(WebExceptionStatus webStatus)
		{
			this.status = ResultStatus.const_4;
			this.WebStatus = webStatus;
			this.HttpStatus = HttpStatusCode.OK;
		}

		internal UpdateCheckResult(HttpStatusCode httpStatus)
		{
			this.status = ResultStatus.const_4;
			this.WebStatus = WebExceptionStatus.Success;
			this.HttpStatus = httpStatus;
		}

		public WebExceptionStatus WebStatus { get; }

		public HttpStatusCode HttpStatus { get; }

		public ResultStatus GetStatus()
		{
			return this.status;
		}

		/// <summary>
		/// The newer release's version; null when the running one is the latest.
		/// </summary>
		public Version GetVersion()
		{
			return this.version;
		}

		public string GetDownloadUrl()
		{
			return this.downloadUrl;
		}

		/// <summary>
		/// Reads the answer's "name, tab, value" lines: status (a ResultStatus number), version and
		/// url. An answer without a status line counts as one the service could not give.
		/// </summary>
		internal static UpdateCheckResult Parse(string answer)
		{
			UpdateCheckResult result = new UpdateCheckResult(HttpStatusCode.OK);
			result.status = ResultStatus.const_3;
			foreach (string line in answer.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 2)
				{
					continue;
				}
				int number;
				if (parts[0] == "status" && int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
				{
					result.status = (ResultStatus)number;
				}
				else if (parts[0] == "version")
				{
					Version.TryParse(parts[1], out result.version);
				}
				else if (parts[0] == "url")
				{
					result.downloadUrl = parts[1];
				}
			}
			return result;
		}
	}
}
