/*
 * Lazily yields signing key entries read from the reader until NextItem returns null.
 */
using System.Collections.Generic;

internal sealed partial class ItemSource2
{
    internal IEnumerable<SigningKeyEntry> ReadAll(ReaderBase reader)
    {
        SigningKeyEntry item;
        while ((item = NextItem(reader)) != null)
        {
            yield return item;
        }
    }
}
