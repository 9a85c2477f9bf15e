internal sealed class DigestState : IStreamCodec
{
   private bool initialized;
   private bool finalized;

   /// <summary>
   /// Internal state is 96 words, with an eight-word block and twelve counters alongside it.
   /// </summary>
   private uint[] state = new uint[96];

   private uint[] block = new uint[8];

   private uint[] counters = new uint[12];

   private static readonly uint[] roundConstants;

   private static readonly byte[] padding;
   public DigestState()
   {
      initialized = false;
   }
}
