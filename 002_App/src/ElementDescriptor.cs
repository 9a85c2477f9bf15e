/*
 * An entity with header kind 50 whose key and value types default to byte.
 */
using System;

internal sealed class ElementDescriptor : EntityBase, IRecordWriter
{
	public Handler4 Layout2;

	public Type KeyType = typeof(byte);

	public Type ValueType = typeof(byte);

	public ElementDescriptor(ushort id)
		: base(id, (HeaderKind)50)
	{
	}
}
