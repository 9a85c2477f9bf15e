using System;

internal sealed class BinaryValue : DescribedItem {
    internal sealed class EmptyValue : BitSetBase {
        internal static readonly BitSetBase instance = new EmptyValue();
    }

    private readonly byte[] bytes;

    /// <summary>
    /// A string is stored as its UTF-8 bytes. A null message throws.
    /// </summary>
    public BinaryValue(string message) {
        if (message == null) {
            throw new ArgumentNullException(StringResolver2.Resolve(-1666963931));
        }

        bytes = Utf8Codec.Encode(message);
    }

    /// <summary>
    /// When hash is true, the hash of the message is stored. Otherwise the caller's array itself is
    /// kept without copying.
    /// </summary>
    internal BinaryValue(byte[] message, bool hash) {
        if (message == null) {
            throw new ArgumentNullException(StringResolver2.Resolve(-1666963920));
        }

        bytes = (hash ? HashHelper2.Hash(message) : message);
    }
}
