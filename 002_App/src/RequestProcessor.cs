/*
 * Holds a provider holder, a byte envelope, an opcode pair and a transformer for derived classes
 * once the constructor has checked its arguments.
 */
using System;

internal class RequestProcessor : IHashProvider, IByteSink4
{
	protected readonly ProviderHolder context;

	protected readonly ByteEnvelope requestInfo;

	protected readonly OpcodePair responseSink;

	protected readonly ITransformer errorReporter;

	/// <summary>
	/// Checks action for null, then for emptiness, then header for null, throwing before any field
	/// is set; database and options are stored unchecked, so either may be null.
	/// </summary>
	public RequestProcessor(ProviderHolder database, ITransformer header, ByteEnvelope action, OpcodePair options)
	{
		if (action == null)
		{
			throw new ArgumentNullException(StringCache.LookupString(-1644905263));
		}
		if (action.IsEmpty())
		{
			throw new ArgumentException(StringCache.LookupString(-1645085080), StringCache.LookupString(-1644905270));
		}
		if (header == null)
		{
			throw new ArgumentNullException(StringCache.LookupString(-1644905217));
		}
		context = database;
		requestInfo = action;
		responseSink = options;
		errorReporter = header;
	}
}
