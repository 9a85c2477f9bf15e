/// <summary>
/// Static pair of readonly short tables visible across the assembly.
/// </summary>
internal static class ShortTableSet
{
    internal static readonly short[] PrimaryTable;
    internal static readonly short[] SecondaryTable;
}
