using System.Text.RegularExpressions;

/// <summary>
/// Holds the regular expressions used for pattern matching.
/// </summary>
internal static class PatternMatchers
{
    #region Fields

    /// <summary>
    /// Each pattern is built once, when the type initialises, and is shared by all callers. No
    /// options are passed, so matching is case-sensitive.
    /// </summary>
    private static readonly Regex PROCESSOR_REG1 = new(LookupTables112.GetString(1036563070));
    private static readonly Regex PROCESSOR_REG2 = new(LookupTables112.GetString(2021389919));
    private static readonly Regex PROCESSOR_REG3 = new(LookupTables112.GetString(1694152364));

    #endregion
}
