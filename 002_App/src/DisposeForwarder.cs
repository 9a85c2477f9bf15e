/// <summary>
/// Forwards disposal to the base implementation.
/// </summary>
internal sealed class DisposeForwarder : DisposableBase
{
    protected override void Dispose(bool disposing)
    {
        // Disposal is handed to the base core method with the same flag.
        DisposeCore(disposing);
    }
}
