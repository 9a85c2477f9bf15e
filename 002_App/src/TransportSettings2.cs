internal sealed partial class TransportSettings2 : OptionsBase2
{
   public ConnectionHandle Connection;

   /// <summary>
   /// Timeouts are in milliseconds: ten seconds to connect and thirty to read.
   /// </summary>
   public int ConnectTimeoutMs = 10000;

   public int ReadTimeoutMs = 30000;

   public byte Priority;

   public byte Channel;

   public uint MaxSize;

   public TransportSettings2.OperationMode Operation = default;

   public bool IsCompressed;

   public uint Window;

   public bool IsEncrypted;

   public int Delay;

   public bool IsVerbose;
}
