/// <summary>
/// Zip archive base bound to a linked handler that keeps a session key packet.
/// </summary>
internal sealed class ContextBinding3 : ZipArchiveBase
{
	private readonly SessionKeyPacket _sessionKey;

	internal ContextBinding3(SessionKeyPacket sessionKey, LinkedHandler handler)
		: base(handler)
	{
		_sessionKey = sessionKey;
	}
}
