/*
 * A field element backed by an array of 64-bit words and its field context, compared by value and
 * hashed from both.
 */
using System;

internal sealed partial class SequenceKey
	: FieldElementBase2
{
    private readonly FieldContext context;
    internal readonly ulong[] values;

	internal SequenceKey(FieldContext fieldContext, ulong[] elements)
	{
		if (fieldContext == null)
		{
			throw new ArgumentNullException(StringResolver2.Resolve(-1666565259));
		}

		if (elements == null)
		{
			throw new ArgumentNullException(StringResolver2.Resolve(-1666565376));
		}

		context = fieldContext;
		// The array is stored without copying, so changes the caller makes afterwards alter this
		// key and its hash.
		values = elements;
	}

	public override bool Equals(object obj)
	{
		SequenceKey other = obj as SequenceKey;
		if (other != null)
		{
			return ValuesEqual(other);
		}
		return false;
	}

	public override int GetHashCode()
	{
		SequenceKey self = this;
		return HashHelper2.HashArray(self.values) ^ FieldContext.GetHash(context);
	}
}
