/// <summary>
/// The program's device choice (missing from the tree, written from its callers): the device model
/// the editor works with, which decides how entries are coloured.
/// </summary>
internal static class Form_Program
{
    internal static skx Device_Model { get; set; }
}

/// <summary>The device models the editor tells apart.</summary>
internal enum skx
{
    None,
    CZYV2000
}
