/*
 * Builds two lookup tables once, in the static constructor: an alias-to-name map compared
 * case-insensitively and a code-to-name map, then passes each NamedAlgorithm in ByName to Add with
 * its name and code.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;

internal static partial class StatusNameMap
{
    private static readonly Dictionary<string, string> namesByAlias;
    private static readonly Dictionary<EncodedText, string> namesByCode;

    static StatusNameMap()
    {
        namesByAlias = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
        namesByCode = new Dictionary<EncodedText, string>();

        foreach (NamedAlgorithm algorithm in NamedAlgorithm.ByName.Values)
        {
            Add(algorithm.GetName(), algorithm.GetCode());
        }
    }
}
