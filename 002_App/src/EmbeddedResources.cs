/*
 * Enumerates the assembly's manifest resources whose names match a fixed prefix and a
 * case-insensitive suffix, sorted ordinally, and pairs each name with a freshly opened resource
 * stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Extensions.Logging;

internal sealed partial class EmbeddedResources : IRecordLookup
{
    public IEnumerable<(string name, Stream stream)> GetResourceStreams()
    {
        // This list is filled before any yield because C# forbids yield return inside a try block
        // that has a catch clause.
        List<string> names = new List<string>();
        try
        {
            string[] resourceNames = AssemblyHolder.GetResourceNames(GetType().Assembly);
            foreach (string name in resourceNames)
            {
                if (name.StartsWith(StringCache.LookupString(-1645115804)) && name.EndsWith(StringCache.LookupString(-1645115517), StringComparison.InvariantCultureIgnoreCase))
                {
                    names.Add(name);
                }
            }

            names.Sort((a, b) => string.Compare(a, b, StringComparison.Ordinal));
        }
        catch (Exception ex)
        {
            ILogger log = logger;
            if (log != null)
            {
                LoggerExtensions.LogError(log, ex, StringCache.LookupString(-1645115468), Array.Empty<object>());
            }
        }

        foreach (string currentName in names)
        {
            yield return (currentName, GetType().Assembly.GetManifestResourceStream(currentName));
        }
    }
}
