/// <summary>
/// Holds a session state and its own key registry, both created per instance.
/// </summary>
internal sealed class SessionHolder {
	private SessionState3 state;
	private readonly KeyRegistry registry = new KeyRegistry();
	public SessionHolder()
	{
		state = new SessionState3();
	}
}
