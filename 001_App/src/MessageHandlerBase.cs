/// <summary>
/// Abstract handler whose subclasses each process a ProcessingContext2 in Handle.
/// </summary>
internal abstract class MessageHandlerBase : ParameterHolder2
{
	public abstract void Handle(ProcessingContext2 context);
}
