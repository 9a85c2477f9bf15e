/*
 * Read-only stream base that keeps a source stream and a count. GetBitCount returns the count, and
 * subclasses may override it. OnDisposing passes the source to a helper only when the source is
 * itself a BitReaderStream.
 */
using System.IO;

namespace App.Serializers
{
    internal abstract class BitStreamBase : App.Base.ReadOnlyStreamBase
    {
        protected internal readonly Stream innerStream;

        private int bitCount;

        internal BitStreamBase(Stream stream, int count)
        {
            innerStream = stream;
            bitCount = count;
        }

        internal virtual int GetBitCount()
        {
            return bitCount;
        }

        protected virtual void OnDisposing(bool disposing)
        {
            // Any other kind of source is left untouched here.
            if (innerStream is ns7.BitReaderStream)
            {
                Matching.EditorUtilities.OnReaderDisposing(disposing, (ns7.BitReaderStream)innerStream);
            }
        }
    }
}
