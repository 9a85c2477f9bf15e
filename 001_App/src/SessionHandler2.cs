/// <summary>
/// Keeps the ScopedHandler passed in. buffer and publicKey start out null and are not set by the
/// constructor.
/// </summary>
internal sealed class SessionHandler2 : ExpressionNode
{
	protected readonly ScopedHandler handler;
	protected Buffer2 buffer;
	protected DhPublicKeyParameters publicKey;

	public SessionHandler2(ScopedHandler handler)
	{
		this.handler = handler;
	}
}
