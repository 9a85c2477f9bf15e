// Stand-in for the outside update server that the editor's about box asks for a newer release.
// Plain: it listens on this machine only (the EDITOR_UPDATE_URL address, http://localhost:8731/update/
// when unset), holds the release data of a text file (releases.txt: version, tab, download address)
// and answers GET ...?version=X with the newest release above X, in the editor's "name, tab, value"
// lines: "status 1" (done), then "version" and "url" when there is a newer one; a request without a
// readable version gets "status 3" (not supported). It contacts nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs
{
	public sealed class UpdateServer : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();

		private readonly List<KeyValuePair<Version, string>> releases = new List<KeyValuePair<Version, string>>();

		/// <summary>
		/// prefix: the address to answer on, ending in '/'; releaseLines: the release data's lines.
		/// </summary>
		public UpdateServer(string prefix, IEnumerable<string> releaseLines)
		{
			foreach (string line in releaseLines)
			{
				string[] parts = line.Split('\t');
				Version version;
				if (parts.Length == 2 && !line.StartsWith("#") && Version.TryParse(parts[0], out version))
				{
					this.releases.Add(new KeyValuePair<Version, string>(version, parts[1]));
				}
			}
			this.listener.Prefixes.Add(prefix);
			this.listener.Start();
			new Thread(this.Serve) { IsBackground = true }.Start();
		}

		public static void Main(string[] args)
		{
			string prefix = Environment.GetEnvironmentVariable("EDITOR_UPDATE_URL") ?? "http://localhost:8731/update/";
			string file = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "releases.txt");
			using (new UpdateServer(prefix, File.ReadAllLines(file)))
			{
				Console.WriteLine("Answering on " + prefix + " from " + file + "; Enter stops.");
				Console.ReadLine();
			}
		}

		private void Serve()
		{
			while (this.listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = this.listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				byte[] body = Encoding.UTF8.GetBytes(this.Answer(context.Request.QueryString["version"]));
				context.Response.ContentType = "text/plain; charset=utf-8";
				context.Response.ContentLength64 = body.Length;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		private string Answer(string versionText)
		{
			Version asked;
			if (versionText == null || !Version.TryParse(versionText, out asked))
			{
				return "status\t3\n";
			}
			KeyValuePair<Version, string> newest = new KeyValuePair<Version, string>(asked, null);
			foreach (KeyValuePair<Version, string> release in this.releases)
			{
				if (release.Key > newest.Key)
				{
					newest = release;
				}
			}
			if (newest.Value == null)
			{
				return "status\t1\n";
			}
			return "status\t1\nversion\t" + newest.Key + "\nurl\t" + newest.Value + "\n";
		}

		public void Dispose()
		{
			this.listener.Close();
		}
	}
}
