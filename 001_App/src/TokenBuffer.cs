/*
 * Record holding a timestamp, a cipher and a payload, each set through bwjw overloads from several
 * chained constructors.
 */
using System;
using System.Collections.Generic;

internal partial class TokenBuffer : IFrameSink, IRecordWriter, IRecordReader
{
    /// <summary>
    /// The backing fields are hidden from debugger variable views.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private DateTime timestamp;

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Cipher cipher;

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte[] payload;

    /// <summary>
    /// One-entry table mapping a resolved key to 28.
    /// </summary>
    private static readonly Dictionary<String, Int32> lengths = new Dictionary<String, Int32> {
        { fif.azqq(1279334876), 28 },
    };

    public TokenBuffer()
    {
        this.bwjw(TimerResolution.drcj());
    }

    /// <summary>
    /// Chains to this() first, so the default bwjw call runs before the payload is set.
    /// </summary>
    public TokenBuffer(byte[] a)
        : this()
    {
        this.bwjw(a);
    }

    /// <summary>
    /// Does not chain, so TimerResolution.drcj is never called here.
    /// </summary>
    public TokenBuffer(DateTime when, Cipher cipher)
    {
        this.bwjw(when);
        this.bwjw(cipher);
    }

    public TokenBuffer(Cipher cipher)
        : this()
    {
        this.bwjw(cipher);
    }

    /// <summary>
    /// Chains through this(cipher) to this(), then sets the payload last.
    /// </summary>
    public TokenBuffer(Cipher cipher, byte[] payload)
        : this(cipher)
    {
        this.bwjw(payload);
    }

    public TokenBuffer(DateTime when, Cipher cipher, byte[] payload)
    {
        this.bwjw(when);
        this.bwjw(cipher);
        this.bwjw(payload);
    }
}
