using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

/// <summary>
/// Delegates are optional; a null handler skips its step and leaves those ids pending.
/// </summary>
internal static class CacheSync {
	public static System.Func<string, bool> IsEvictable;
	public static System.Func<string, byte[]> PageLoader;
	public static System.Action<string, byte[]> StoreHandler;
	public static System.Action<string, byte[]> DeleteHandler;
	public static System.Func<string, CancellationToken, ValueTuple<byte[], bool>> TryLoadPage;

	internal static async Task<bool> RunAsync(MessageCollector source, CancellationToken token)
	{
		source.fzpp()?.Report(new StatusReport(ChannelKind.Workspaces, 0.0));
		return await SyncAsync(source, token).ConfigureAwait(false);
	}

	/// <summary>
	/// Three passes shrink the pending list: server batch, per-id page loads, then eviction.
	/// Returns true only once it is empty; leftovers are logged as warnings.
	/// </summary>
	internal static async Task<bool> SyncAsync(MessageCollector source, CancellationToken token)
	{
		// Pending starts as cached ids not evictable; a failure here leaves it partly filled.
		List<string> pending = new List<string>();
		if (IsEvictable != null) {
			try {
				foreach (string id in source.bfuz()) {
					if (!IsEvictable(id))
						pending.Add(id);
				}
			} catch (Exception ex) {
				source.fzpo()?.LogError(ex, LogMessages.bvxa(74275724));
			}
		}

		ProgressRunner3 runner = new ProgressRunner3(source.fzpo(), source.ajeg(ChannelKind.Workspaces)) {
			Revision = new uint?(source.ajeg()),
			Digest = source.fzpn(),
			Names = pending
		};
		CollectionResult<DiagnosticRecord2> result = await runner.ExecuteAsync(token).ConfigureAwait(false);
		if (result.ResponseCode == ResponseStatus.Success) {
			foreach (DiagnosticRecord2 item in result.Items) {
				if (item.geax()) {
					if (StoreHandler != null) {
						try {
							StoreHandler(item.fuxj(), item.geaw());
							// An id leaves pending only after its handler returns without
							// throwing, so failed ids stay for the fallback pass.
							pending.Remove(item.fuxj());
						} catch (Exception ex) {
							source.fzpo()?.LogError(ex, LogMessages.bvxa(942437276));
						}
					}
				} else {
					if (DeleteHandler != null) {
						try {
							DeleteHandler(item.fuxj(), item.geaw());
							pending.Remove(item.fuxj());
						} catch (Exception ex) {
							source.fzpo()?.LogError(ex, LogMessages.bvxa(556654223));
						}
					}
				}
			}
			// A non-success response skips the whole batch pass and goes straight to per-id
			// loading.
			if (pending.Count == 0)
				return true;
		}

		if (TryLoadPage != null) {
			try {
				// Walks backwards so RemoveAt does not shift the indexes still to visit.
				for (int index = pending.Count - 1; index >= 0; index--) {
					// A null byte array means nothing was loaded; the id stays pending. Item2
					// picks store over delete.
					ValueTuple<byte[], bool> loaded = TryLoadPage(pending[index], token);
					if (loaded.Item1 != null) {
						if (loaded.Item2) {
							if (StoreHandler != null) {
								try {
									StoreHandler(pending[index], loaded.Item1);
									pending.RemoveAt(index);
								} catch (Exception ex) {
									source.fzpo()?.LogError(ex, LogMessages.bvxa(1935662534));
								}
							}
						} else {
							if (DeleteHandler != null) {
								try {
									DeleteHandler(pending[index], loaded.Item1);
									pending.RemoveAt(index);
								} catch (Exception ex) {
									source.fzpo()?.LogError(ex, LogMessages.bvxa(1165732500));
								}
							}
						}
					}
				}
			} catch (Exception ex) {
				source.fzpo()?.LogError(ex, LogMessages.bvxa(535266348));
			}
			if (pending.Count == 0)
				return true;
		}

		// Ids that became evictable during the sync no longer count as unfinished.
		if (IsEvictable != null) {
			try {
				foreach (string id in source.bfuz()) {
					if (IsEvictable(id))
						pending.Remove(id);
				}
			} catch (Exception ex) {
				source.fzpo()?.LogError(ex, LogMessages.bvxa(173515467));
			}
			if (pending.Count == 0)
				return true;
		}

		foreach (string id in pending)
			source.fzpo()?.LogWarning(LogMessages.bvxa(1301061821) + id);
		return false;
	}
}
