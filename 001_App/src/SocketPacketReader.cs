/*
 * Reads packets from a socket that is already connected, using two background threads that run
 * ReceiveLoop and DispatchLoop. A byte-array queue and an unsignalled auto-reset event are created
 * with the object. The constructor rejects a null or disconnected socket and runs
 * ReceiveLoop(false) once on the calling thread. It then starts each thread in turn and waits for
 * it to come alive.
 */
using System;
using System.Net.Sockets;
using System.Threading;

internal sealed partial class SocketPacketReader : AsyncReaderBase<byte[]>
{
    private Socket clientSocket;

    private readonly Microsoft.Extensions.Logging.ILogger log;

    private Thread receiveThread;

    private Thread dispatchThread;

    public int BufferSize = 65535;

    private readonly PendingQueue2<byte[]> pending = new PendingQueue2<byte[]>();

    private readonly AutoResetEvent dataAvailable = new AutoResetEvent(initialState: false);

    public SocketPacketReader(Socket socket, Microsoft.Extensions.Logging.ILogger logger)
    {
        if (socket == null || !socket.Connected)
        {
            throw new Exception(SocketStrings.Get(1607911233));
        }

        clientSocket = socket;
        log = logger;

        if (logger != null)
            Microsoft.Extensions.Logging.LoggerExtensions.LogDebug(logger, SocketStrings.Get(834543999) + DescribeEndpoint(), Array.Empty<object>());

        ReceiveLoop(false);
        receiveThread = new Thread(ReceiveLoop);
        receiveThread.IsBackground = true;
        receiveThread.Priority = ThreadPriority.AboveNormal;
        receiveThread.Start();

        // Spins with Sleep(0) until the thread is running, stopping early if the connection drops,
        // so the dispatch thread is started only after the receive thread.
        while (IsConnected() && !receiveThread.IsAlive)
            Thread.Sleep(0);

        dispatchThread = new Thread(DispatchLoop);
        dispatchThread.IsBackground = true;
        dispatchThread.Start();

        while (IsConnected() && !dispatchThread.IsAlive)
            Thread.Sleep(0);
    }
}
