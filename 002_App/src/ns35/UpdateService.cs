using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ns35
{
	/// <summary>
	/// Asks the update server whether a release newer than the running one is out. The server's
	/// address is a setting: the EDITOR_UPDATE_URL environment variable, or this machine's update
	/// stand-in when it is not set.
	/// </summary>
	internal sealed class UpdateService
	{
		internal const string DefaultAddress = "http://localhost:8731/update/";

		private readonly string address;

		private readonly Version version;

		/// <summary>
		/// A null address takes the setting's, a null version the running program's.
		/// </summary>
		public UpdateService(string address, Version version)
		{
			this.address = address ?? Environment.GetEnvironmentVariable("EDITOR_UPDATE_URL") ?? DefaultAddress;
			this.version = version ?? new Version(Application.ProductVersion);
		}

		/// <summary>
		/// A failed request gives a result that holds the network or HTTP status; cancelling aborts
		/// the request and cancels the task.
		/// </summary>
		public async Task<UpdateCheckResult> CheckAsync(CancellationToken token)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.address + "?version=" + Uri.EscapeDataString(this.version.ToString()));
			using (token.Register(request.Abort))
			{
				try
				{
					using (HttpWebResponse response = (HttpWebResponse)await request.GetResponseAsync())
					using (StreamReader reader = new StreamReader(response.GetResponseStream()))
					{
						return UpdateCheckResult.Parse(await reader.ReadToEndAsync());
					}
				}
				catch (WebException ex)
				{
					token.ThrowIfCancellationRequested();
					HttpWebResponse response = ex.Response as HttpWebResponse;
					if (response != null)
					{
						return new UpdateCheckResult(response.StatusCode);
					}
					return new UpdateCheckResult(ex.Status);
				}
			}
		}
	}
}
