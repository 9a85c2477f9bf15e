/*
 * Exposes the Unix epoch as a read-only UTC DateTime.
 */
using System;

internal static class UnixEpoch2
{
    public static readonly DateTime EpochUtc = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
}
