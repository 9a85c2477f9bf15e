using System;
using System.Collections.Concurrent;

/// <summary>
/// Caches entries that expire after a set time.
/// </summary>
internal sealed partial class ExpiringCache
{
  private TimeOffset2 _refreshOffset;

  private readonly ConcurrentDictionary<string, CacheEntry> _cacheManager;

  /// <summary>
  /// Initializes the cache.
  /// </summary>
  public ExpiringCache(TimeSpan refreshAfter)
  {
    // Both fields are filled through ref arguments, so the read-only dictionary field can be set
    // here in the constructor.
    Initialize(ref _refreshOffset, ref _cacheManager, refreshAfter);
  }

  /// <summary>
  /// Describes a cached entry.
  /// </summary>
  private sealed record CacheEntry(long Timestamp, WrappedException Error);
}
