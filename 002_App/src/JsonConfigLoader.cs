/*
 * Lazily yields candidate file paths in the directory: first the base name with two fixed
 * suffixes, then each name in requiredKeys, which is read at enumeration time.
 */
using System.Collections.Generic;
using System.IO;

internal sealed partial class JsonConfigLoader
{
    private static IEnumerable<string> GetCandidatePaths(string directory, string baseName)
    {
        yield return Path.Combine(directory, baseName + LookupTables7.GetString(1775876915));
        yield return Path.Combine(directory, baseName + LookupTables7.GetString(1925951452));
        foreach (string fileName in requiredKeys)
        {
            yield return Path.Combine(directory, fileName);
        }
    }
}
