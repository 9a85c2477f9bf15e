/*
 * A pass-through stream that supports visitors. Accept takes either a visitor or an object that
 * supplies one, then calls Visit with this stream. A null argument falls back to a default helper
 * instead of throwing.
 */
using System.IO;

namespace ns21
{
    internal class VisitableStream : ns55.StreamWrapper
    {
        public VisitableStream(Stream stream)
            : base(stream)
        {
        }

        /// <summary>
        /// The visitable is asked for its visitor on every call, so a different visitor may be
        /// returned each time.
        /// </summary>
        public virtual void Accept(ns57.Visitable visitable)
        {
            if (visitable == null)
            {
                Matching.EditorUtilities.VisitDefault(this);
            }
            else
            {
                visitable.GetVisitor().Visit(this);
            }
        }

        public virtual void Accept(ns34.Visitor visitor)
        {
            if (visitor == null)
            {
                Matching.EditorUtilities.VisitDefault(this);
            }
            else
            {
                visitor.Visit(this);
            }
        }
    }
}

namespace App.Tags
{
    /// <summary>
    /// Adds no behaviour; a sealed, concrete form of VisitableStream.
    /// </summary>
    internal sealed class WrappedStream : ns21.VisitableStream
    {
        public WrappedStream(Stream stream)
            : base(stream)
        {
        }
    }
}
