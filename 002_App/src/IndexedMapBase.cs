/*
 * Abstract base that keeps the caller's dictionary from EncodedText to IdentifiedObject by
 * reference, so later changes to it are shared.
 */
using System.Collections.Generic;

internal abstract class IndexedMapBase
{
	private readonly global::System.Collections.Generic.IDictionary<EncodedText, IdentifiedObject> storage;

	protected internal IndexedMapBase(global::System.Collections.Generic.IDictionary<EncodedText, IdentifiedObject> storage)
	{
		this.storage = storage;
	}
}
