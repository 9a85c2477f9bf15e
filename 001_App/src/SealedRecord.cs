/*
 * Record filled through Write calls in a fixed order: timestamp, origin text, version, type, code,
 * flags, payload. The values come from another reader, from explicit arguments, or from the
 * current UTC time with a composed origin. Every constructor first runs the parameterless one,
 * which seeds the sequence and nonce at random.
 */
using System;
using System.Buffers.Binary;
using System.Security.Cryptography;

internal sealed partial class SealedRecord : Reader
{
    private long sequence;
    private long counter;
    private byte[] body = Array.Empty<byte>();
    private byte[] signature = Array.Empty<byte>();
    private readonly byte[] nonce = new byte[4];
    private readonly byte[] tag = new byte[4];
    private byte[] key = Array.Empty<byte>();
    private byte[] mac = Array.Empty<byte>();

    public SealedRecord()
    {
        byte[] seed = RandomNumberGenerator.GetBytes(8);
        // The 8 random bytes are read as a little-endian long, so the starting sequence can be any
        // long value, including a negative one.
        sequence = BinaryPrimitives.ReadInt64LittleEndian(seed);
        RandomNumberGenerator.Fill(nonce);
    }

    public SealedRecord(Reader reader) : this()
    {
        // Copies the reader's values in the same order the other constructors write theirs.
        Write(reader.ReadTimestamp());
        Write(reader.ReadText());
        Write(reader.ReadByteValue());
        WriteType(reader.ReadType());
        WriteCode(reader.ReadCode());
        WriteFlags(reader.ReadFlags());
        Write(reader.ReadPayload());
    }

    public SealedRecord(DateTime time, string origin, byte version, byte type, byte code, byte flags, ReadOnlySpan<byte> payload) : this()
    {
        Write(time);
        Write(origin);
        Write(version);
        WriteType(type);
        WriteCode(code);
        WriteFlags(flags);
        Write(payload);
    }

    public SealedRecord(byte version, byte type, byte code, byte flags, byte[] payload) : this()
    {
        Write(DateTime.UtcNow);
        Write(TimerResolution.GetPrefix() + StringKeyTables.Get(306541003) + TimerResolution.GetSuffix());
        Write(version);
        WriteType(type);
        WriteCode(code);
        WriteFlags(flags);
        Write(payload);
    }
}
