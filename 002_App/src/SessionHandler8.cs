/*
 * Partial session handler that keeps the byte sink and connection options passed to its
 * constructor; the started flag, resolver, public key, counter and random source start at their
 * defaults.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;

internal sealed partial class SessionHandler8
{
    private readonly IByteSink5 sink;
    private readonly ConnectionOptions options;
    private bool started;
    private NamedResolver2 resolver;
    private PublicKeyInfo2 publicKey;
    private int counter;
    private EntropyRandom random;

    public SessionHandler8(IByteSink5 sink, ConnectionOptions options)
    {
        this.sink = sink;
        this.options = options;
    }
}
