/*
 * Holds the Unix epoch, 1970-01-01 at midnight, as a UTC DateTime.
 */
using System;

internal static class TimeConstants
{
    public static readonly DateTime UnixEpoch =
        new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
}
