/*
 * Checks the binding taken from a pushback stream and keeps it as this reader's cursor, throwing
 * IOException for either rejected case.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Forms;

internal sealed class BlockReader : ChainBase
{
    private readonly Cursor2 cursor;

    internal BlockReader(PushbackStream stream, bool requireDirectory)
    {
        ChannelBinding2 binding = stream.bcwd();
        // The as-cast gives null for a null binding or any binding that is not a Cursor2; the
        // null-conditional in the message keeps a null binding from throwing
        // NullReferenceException.
        Cursor2 current = (object)binding as Cursor2;

        if (current == null)
        {
            throw new System.IO.IOException(StringCache.LookupString(-1644769337) + binding?.ToString());
        }

        // The second check applies only when requireDirectory is true and aglc() also returns
        // true.
        if (requireDirectory && current.aglc())
        {
            throw new IOException(StringCache.LookupString(-1644765454) + current.fzks().ToString());
        }

        cursor = current;
    }
}
