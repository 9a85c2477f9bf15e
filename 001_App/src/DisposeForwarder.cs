/// <summary>
/// Passes disposal on to the wrapped worker: Dispose makes one call on it and releases nothing of
/// its own.
/// </summary>
internal sealed class DisposeForwarder : BlockTransform2
{
    private readonly Worker worker;

    public DisposeForwarder(Worker worker)
    {
        this.worker = worker;
    }

    public override void Dispose()
    {
        worker.__n3604be8d59c5be6900de4aba();
    }
}
