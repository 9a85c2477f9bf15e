using System;

internal static partial class DesignModeCheck {
    /// <summary>
    /// True only when the type named by dqrb can be loaded. The type initializer evaluates this
    /// once per process.
    /// </summary>
    private static readonly bool isAvailable = Type.GetType(global::ByteKeyTables7.dqrb(1210296733)) != null; //1210296733
}
