/*
 * Runs the blocking TryLoad call inside a task started on the current task scheduler and awaits
 * it, yielding TryLoad's success flag with the loaded value, or default(T) when TryLoad fails.
 */
using System.Threading;
using System.Threading.Tasks;

public sealed partial class AsyncTryLoader : DownloaderBase
{
	internal async Task<(bool, T)> TryLoadAsync<T>(LoadSource<T> source, bool useCache, int attempts, CancellationToken cancellationToken, bool verify)
	{
		Task<(bool, T)> loadTask = new Task<(bool, T)>(() =>
		{
			if (TryLoad(out T value, source, useCache, attempts, cancellationToken, verify))
			{
				return (true, value);
			}
			return (false, default(T));
		});
		loadTask.Start();
		return await loadTask.ConfigureAwait(false);
	}
}
