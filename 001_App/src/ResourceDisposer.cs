using System.Diagnostics.CodeAnalysis;

sealed class ResourceDisposer : DisposableBase {

    /// <summary>
    /// Both disposing paths are handed to apwx.
    /// </summary>
    protected override void Dispose(bool disposing)
        => apwx(disposing);
}
