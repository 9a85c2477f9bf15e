// Stand-in for the program's licence check (its class is not in the tree): no licence is held here, so every
// question answers "not licensed". It contacts nothing.

internal static class LicenseChecker
{
    /// <summary>Whether the licensed table functions (paste merge, paste special) may run: never.</summary>
    internal static bool ajeb()
    {
        return false;
    }
}
