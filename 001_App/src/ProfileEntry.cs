/// <summary>
/// Profile subclass holding a byte buffer, a name, an owner and a box.
/// </summary>
internal sealed class ProfileEntry : ProfileBase
{
	private ByteBuffer4 buffer;

	private string name;

	private ProfileOwner owner;

	private WrappedBox box;
}
