/*
 * Write-only stream that forwards each written byte to a jiu target and drops empty writes.
 */
using System;

internal sealed class StreamAdapter : WriteOnlyStream
{
    private readonly jiu target;

    public StreamAdapter(jiu id)
    {
        this.target = id;
    }

    public override void Write(byte[] name, int screenName, int bounce)
    {
        // bbqo receives the raw three arguments before the zero-length check.
        StreamUtil.bbqo(name, screenName, bounce);
        if (bounce > 0)
        {
            this.target.__n260d1b48fec566309792f4d9(name, screenName, bounce);
        }
    }

    public override void Write(ReadOnlySpan<byte> name)
    {
        if (!name.IsEmpty)
        {
            this.target.__n260d1b48fec566309792f4d9(name);
        }
    }

    public override void WriteByte(byte seType)
    {
        // Wraps the single byte in a fresh one-element array, using offset 0 and count 1.
        this.target.__n260d1b48fec566309792f4d9(new byte[] { seType }, 0, 1);
    }
}
