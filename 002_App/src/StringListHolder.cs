/*
 * Keeps a one-byte code and gives a fixed context value to its ConditionalHandler base.
 */
using System.Collections.Generic;

internal sealed class StringListHolder : ConditionalHandler<List<string>>
{
	private byte _code;

	public StringListHolder(byte code)
		: base((Context)12320) { _code = code; } }
