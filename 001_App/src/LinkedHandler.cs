/*
 * Holds a binary input. Only the internal constructor forwards a tag and a flag to the base.
 */
using System;

internal class LinkedHandler : ParameterHolder2
{
	private readonly BinaryInput _input;

	[Obsolete("WIll be removed")]
	public LinkedHandler(BinaryInput input)
	{
		_input = input;
	}

	internal LinkedHandler(BinaryInput input, PacketTag tag, bool flag)
		: base(tag, flag)
	{
		_input = input;
	}
}
