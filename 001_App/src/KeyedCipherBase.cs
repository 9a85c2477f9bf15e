/// <summary>
/// Keeps the given BindingContext along with two distinct 32-byte key arrays, which stay
/// zero-filled until something writes to them.
/// </summary>
internal sealed class KeyedCipherBase : ExpressionNode
{
    protected readonly BindingContext provider;

    protected readonly byte[] encryptionKey = new byte[32];

    protected readonly byte[] macKey = new byte[32];

    public KeyedCipherBase(BindingContext a)
    {
        provider = a;
    }
}
