/*
 * Static readonly state shared across instances: two byte arrays, a store name and a set of known
 * entry strings.
 */
using System.Collections.Generic;

internal sealed class ProtectedKeyStore
{
    private static readonly byte[] primaryBytes;
    private static readonly byte[] secondaryBytes;
    private static readonly string storeName;
    private static readonly HashSet<string> knownEntries;
}
