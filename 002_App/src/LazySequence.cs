/*
 * Lazily yields certificate details from the reader, stopping at the first null from Next.
 */
using System.Collections.Generic;

internal sealed partial class LazySequence
{
    internal IEnumerable<CertificateDetails> ReadAll(ReaderBase reader)
    {
        CertificateDetails item;
        while ((item = Next(reader)) != null)
        {
            yield return item;
        }
    }
}
