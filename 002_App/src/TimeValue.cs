/*
 * Wraps a single time that is held in either a UTC form or a generalized form, depending on the
 * constructor used. ToString formats it with the invariant culture and uses a separate format
 * string for each form.
 */
using System;
using System.Globalization;

internal sealed class TimeValue : IdentifiedObject, IBufferOwner
{
    private readonly ReaderBase time;
    public TimeValue(UtcDateHeader generalizedTime)
    {
        time = generalizedTime ?? throw new ArgumentNullException(StringCache.LookupString(-1645094457));
    }
    public TimeValue(EngineParams utcTime)
    {
        if (utcTime == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645094408));
        }
        utcTime.ToDateTime(2049);
        time = utcTime;
    }
    /// <summary>
    /// The year is checked only after the conversion to UTC. Years 1950 through 2049 get the UTC
    /// form, so 2049-12-31 stays UTC, while 1949-06-01 and 2050-01-01 get the generalized form.
    /// </summary>
    public TimeValue(DateTime dateTime)
    {
        DateTime utc = dateTime.ToUniversalTime();
        if (utc.Year < 1950 || utc.Year > 2049)
        {
            time = TimeConverter.CreateGeneralized(utc);
            return;
        }
        time = TimeConverter.CreateUtc(utc);
    }
    /// <summary>
    /// EngineParams is tested before UtcDateHeader. A time of neither type throws
    /// InvalidOperationException.
    /// </summary>
    public override string ToString()
    {
        EngineParams utcTime = time as EngineParams;
        if (utcTime != null)
        {
            DateTime value = utcTime.ToDateTime(2049);
            return value.ToString(StringCache.LookupString(-1645094646), DateTimeFormatInfo.InvariantInfo);
        }
        UtcDateHeader generalizedTime = time as UtcDateHeader;
        if (generalizedTime != null)
        {
            DateTime value = generalizedTime.GetDateTime();
            return value.ToString(StringCache.LookupString(-1645108338), DateTimeFormatInfo.InvariantInfo);
        }
        throw new InvalidOperationException();
    }
}
