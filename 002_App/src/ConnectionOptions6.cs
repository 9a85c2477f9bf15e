/*
 * Option values that default to a 15000 ms timeout, a buffer size of 1000 and zero flags.
 */
using System;

internal sealed class ConnectionOptions6 : OptionsBase5
{
    public byte Flags;
    public TimeSpan Timeout = TimeSpan.FromMilliseconds(15000);
    public int BufferSize = 1000;
    public ConnectionOptions6()
    {
    }
}
