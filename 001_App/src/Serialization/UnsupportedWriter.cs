/*
 * Object writer registered under the Unsupported codec kind, whose stream write always throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Serialization
{
    internal sealed partial class UnsupportedWriter : Messaging.ObjectWriterBase<Logging.SerializedItem>
    {
        public UnsupportedWriter() : base(Persistence.Markers.CodecKind.Unsupported)
        {
        }

        protected override void WriteToStream(Logging.SerializedItem item, Stream stream)
        {
            throw new NotSupportedException();
        }

        private sealed partial class IndexBuffer
        {
            public IndexBuffer()
            {
                indices = new List<int>();
            }
        }

        private sealed partial class NamedGroup
        {
            public NamedGroup(string name)
            {
                buffers = new List<IndexBuffer>();
                groupName = name;
            }
        }
    }
}
