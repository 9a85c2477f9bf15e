/// <summary>
/// Handler pairing a command with key material.
/// </summary>
internal sealed class CommandHandler : ChannelBase2
{
	private Command command;

	private KeyMaterial8 keyMaterial;
}
