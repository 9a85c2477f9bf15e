/// <summary>
/// Holds a context, options and a new signature session; subclasses must create a managed stream
/// scope for a key.
/// </summary>
internal abstract class ResponseBuilderBase
{
	internal ByteSignature Session = new ByteSignature();

	internal WrappedBox Context;

	internal IRequestConverter Options;

	private byte[] _buffer;

	public abstract ManagedStreamScope CreateScope(KeyBase2 key);

	internal ResponseBuilderBase(WrappedBox context, IRequestConverter options)
	{
		Context = context;
		Options = options;
	}
}
