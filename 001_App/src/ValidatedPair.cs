/*
 * Immutable pairing of an object identifier with a value. Both are required, and each null check
 * runs before its field is assigned.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;

internal sealed class ValidatedPair : ValueEquality
{
	private readonly ObjectIdentifier identifier;

	private readonly ValueEquality value;

	public ValidatedPair(ObjectIdentifier identifier, ValueEquality value)
	{
		if (identifier == null)
		{
			throw new System.ArgumentNullException(StringResolver2.Get(-1666949220));
		}
		this.identifier = identifier;
		if (value == null)
		{
			throw new System.ArgumentNullException(StringResolver2.Get(-1666949209));
		}
		this.value = value;
	}
}
