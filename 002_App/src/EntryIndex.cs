/*
 * Lazily yields key rings that have a user ID equal to, or containing, the given text, using
 * ordinal comparison with optional case folding.
 */
using System.Collections.Generic;
using System.Globalization;

internal sealed partial class EntryIndex
{
    internal IEnumerable<PublicKeyRingReader> FindByUserId(string text, bool ignoreCase, bool partialMatch)
    {
        CompareInfo compareInfo = CultureInfo.InvariantCulture.CompareInfo;
        CompareOptions options = ignoreCase ? CompareOptions.OrdinalIgnoreCase : CompareOptions.Ordinal;
        // A ring is yielded once for each matching user ID, so with partial match and ignoreCase,
        // the text "ex" against IDs "Example" and "text" yields the same ring twice.
        foreach (PublicKeyRingReader ring in GetKeyRings())
        {
            foreach (string userId in ring.GetPublicKey().GetUserIds())
            {
                if (partialMatch)
                {
                    if (compareInfo.IndexOf(userId, text, options) < 0)
                    {
                        continue;
                    }

                    yield return ring;
                }
                else
                {
                    if (compareInfo.Compare(userId, text, options) != 0)
                    {
                        continue;
                    }

                    yield return ring;
                }
            }
        }
    }
}
