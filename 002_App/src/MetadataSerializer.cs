using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

static partial class MetadataSerializer
{
    /// <summary>
    /// A null size gives an initial capacity of 0, and the stream still grows as needed. The token
    /// is not passed to CopyToAsync, so the copy cannot be cancelled.
    /// </summary>
    public static async Task<Dictionary<Key, Object>> ReadAsync(Stream input, Int64? size, CancellationToken cancellationToken)
    {
        using MemoryStream ms = new MemoryStream((int)size.GetValueOrDefault());
        await input.CopyToAsync(ms);
        // The stream is rewound so that dvhm reads from the start of the copied data.
        ms.Position = 0;
        return dvhm(ms);
    }

    public static async Task<Dictionary<Key, Object>> TryReadAsync(Stream input, Int64? size, CancellationToken cancellationToken)
    {
        try
        {
            return await ReadAsync(input, size, cancellationToken);
        }
        catch
        {
            // Any failure, whether in copying or parsing, is turned into null.
            return null;
        }
    }
}
