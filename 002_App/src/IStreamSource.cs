/*
 * Opens a Stream and validates a byte array, one method for each.
 */
using System.IO;

internal interface IStreamSource
{
    Stream OpenStream();
    bool Validate(byte[] data);
}
