/*
 * Base for a message session. It keeps connection, security and lifecycle state in fields and
 * hands I/O to a SessionTransport built in the constructor, and subclasses receive messages
 * through HandleMessage. The parameterless constructor creates its own buffered reader and writer.
 * The other constructor binds the transport to caller-supplied streams and leaves both null.
 */
using System.Buffers;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Security.Cryptography;

internal abstract class AbstractStreamSession : IFlushable
{
	internal readonly SessionTransport transport;

	internal ILayoutStore store;

	private SessionNegotiator negotiator;

	/// <summary>
	/// These flags are volatile, so a write on one thread is visible to reads on another without
	/// locking syncRoot.
	/// </summary>
	private volatile bool isOpen;

	private volatile bool isClosing;

	private volatile bool isClosed;

	private volatile bool isAuthenticated;

	private volatile bool isEncrypted;

	private volatile bool isDisposed;

	private volatile int pendingCount;

	protected SessionOptions options;

	protected EncryptedPayload peer;

	protected Cache cache;

	protected byte[] sessionKey;

	protected System.Collections.Generic.IDictionary<int, byte[]> sendKeys;

	protected System.Collections.Generic.IDictionary<int, byte[]> receiveKeys;

	protected short protocolVersion;

	protected bool isServer;

	protected bool isReady;

	protected bool isPaused;

	protected readonly bool usesExternalStreams;

	protected readonly BufferedStreamReader reader;

	protected readonly BufferedStreamWriter writer;

	private readonly BufferSegment headerBuffer = new BufferSegment(0);

	/// <summary>
	/// This segment has a fixed size of two bytes, while the header and body segments start at
	/// zero.
	/// </summary>
	private readonly BufferSegment lengthBuffer = new BufferSegment(2);

	private readonly BufferSegment bodyBuffer = new BufferSegment(0);

	internal readonly object syncRoot = new object();

	private int lastMessageId = -1;

	private volatile bool isEnabled = true;

	protected int sequenceNumber = -1;

	protected abstract void HandleMessage(short messageType, MessagePayload payload);

	protected AbstractStreamSession()
	{
		usesExternalStreams = false;
		reader = new BufferedStreamReader();
		writer = new BufferedStreamWriter();
		// The transport receives this object before any derived constructor has run, so it must
		// not depend on subclass fields while it is being built.
		transport = new SessionTransport(this, reader, writer);
	}

	public AbstractStreamSession(System.IO.Stream input, System.IO.Stream output)
	{
		usesExternalStreams = true;
		reader = null;
		writer = null;
		transport = new SessionTransport(this, input, output);
	}
}
