// Stand-in for the outside update server's release check (the about screen asks it for the
// latest release). Plain: every check answers "no update server in this build" as a failed
// ReleaseInfo, without sending anything. It contacts nothing.
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

internal sealed class LoggingWorkflow
{
	private const string NoService = "No update server in this build.";

	internal LoggingWorkflow(HttpClient client, ILogger logger)
	{
	}

	internal Task<ReleaseInfo> ExecuteAsync(CancellationToken token)
	{
		ReleaseInfo info = new ReleaseInfo();
		info.SetFailure(NoService);
		return Task.FromResult(info);
	}
}
