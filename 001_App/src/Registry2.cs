/*
 * Keeps one static map from string keys to StringCache2 values, shared by all callers.
 */
using System.Collections.Generic;

#pragma warning disable CS0169, CS1591, CS8618

#nullable disable

internal static class Registry2
{
    private static readonly Dictionary<string, StringCache2> cache = new Dictionary<string, StringCache2>();
}
