/*
 * Describes byte-kind values, setting their raw type to byte on construction.
 */
namespace Descriptors
{
    internal sealed partial class ByteDescriptor : App.Requests.TypedValue
    {
        public ByteDescriptor() : base(App.Queues.Kind.Byte)
        {
            RawType = typeof(byte);
        }
    }
}
