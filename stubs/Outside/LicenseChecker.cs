// Stand-in for the program's licence check (its class is not in the tree): no licence is held here, so every
// question answers "not licensed". It contacts nothing.

using System.Collections.Generic;

internal static class LicenseChecker
{
    /// <summary>The licences held for the program (licensed work's features): none.</summary>
    internal static IEnumerable<ae.LicenseItem> HeldLicenses(string product)
    {
        return new ae.LicenseItem[0];
    }

    /// <summary>Whether the licensed table functions (paste merge, paste special) may run: never.</summary>
    internal static bool ajeb()
    {
        return false;
    }
}
