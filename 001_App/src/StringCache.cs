/*
 * Holds a private string-to-string dictionary, created empty with each instance.
 */
using System.Collections.Generic;

internal sealed class StringCache2
{
    private readonly Dictionary<string, string> entries = new Dictionary<string, string>();
}
