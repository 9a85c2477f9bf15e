using System;

/// <summary>
/// Describes the state of a lease.
/// </summary>
internal sealed record LeaseInfo(bool IsGranted, NamePair3 Holder, DateTimeOffset? ExpiresOn)
{
  /// <summary>
  /// Gets the empty lease.
  /// </summary>
  public static readonly LeaseInfo Empty = new LeaseInfo(false, null, null);
}
