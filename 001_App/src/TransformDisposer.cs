/*
 * Wraps an ICryptoTransform and disposes it when this object is disposed, so the transform must
 * not be null by then.
 */
using System.Security.Cryptography;

internal sealed class TransformDisposer : BlockTransform2
{
    private ICryptoTransform _transform;

    public TransformDisposer(ICryptoTransform transform)
    {
        _transform = transform;
    }

    public override void Dispose()
    {
        _transform.Dispose();
    }
}
