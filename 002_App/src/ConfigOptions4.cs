using System;

sealed class ConfigOptions4 : OptionsBase6
{
    public Boolean UseCache = true;
    public Boolean Strict;
    /// <summary>
    /// The defaults are 15 attempts spaced 1000 ms apart.
    /// </summary>
    public Int32 Attempts = 15;
    public Byte[]? Salt;
    public Int32 IntervalMs = 1000;
}
