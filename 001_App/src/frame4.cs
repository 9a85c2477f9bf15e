/*
 * Mutable frame state with public command, payload and flags; each instance gets its own 10-byte
 * header buffer and a reset event that starts unsignaled.
 */
using System.Threading;
using Microsoft.Extensions.Logging;

internal sealed class Frame4
{
    public byte Command;
    private int offset;
    private int length;
    public byte[] Payload;
    public ushort Flags;
    private EntryList entries;
    private AppService service;
    private ILogger logger;
    private BatchKey batchKey;
    private ResourceSpec resource;
    private readonly byte[] header = new byte[10];
    private readonly ManualResetEventSlim signal = new ManualResetEventSlim(false);
}
