using System.Threading.Tasks;

internal sealed class TaskWorkerPool
{
   /// <summary>
   /// Four bytes, the size of one 32-bit counter.
   /// </summary>
   private readonly byte[] counterBytes = new byte[4];
   private readonly TaskFactory taskFactory;
   private StreamCodec codec;
   private WordBuffer[] buffers;
   private int bufferCount;
   private int activeCount;
   public TaskWorkerPool(TaskFactory taskFactory)
   {
      this.taskFactory = taskFactory;
   }
   private sealed class ScratchSet
   {
      private readonly WordBuffer first = new WordBuffer();
      private readonly WordBuffer second = new WordBuffer();

      internal readonly WordBuffer Input = new WordBuffer();

      internal readonly WordBuffer Output = new WordBuffer();
      public ScratchSet()
      {
      }
   }
   /// <summary>
   /// Each buffer holds 128 64-bit words, 1024 bytes.
   /// </summary>
   private sealed class WordBuffer
   {
      internal readonly ulong[] Words;
      internal WordBuffer()
      {
         Words = new ulong[128];
      }
   }
   /// <summary>
   /// Major, minor and build are set once in the constructor and cannot change afterwards.
   /// </summary>
   private sealed class VersionTriple
   {
      internal readonly int Major;

      internal readonly int Minor;

      internal readonly int Build;

      internal VersionTriple(int major, int minor, int build)
      {
         Major = major;
         Minor = minor;
         Build = build;
      }
   }
}
