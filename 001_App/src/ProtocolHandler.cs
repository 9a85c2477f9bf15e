/// <summary>
/// Base handler for channels of OptionHolder; each instance keeps its own batch key.
/// </summary>
internal abstract class ProtocolHandler : MessageChannel<OptionHolder>
{
	private BatchKey batchKey;
}
