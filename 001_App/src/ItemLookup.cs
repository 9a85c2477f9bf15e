/*
 * Indexes service bindings by the ObjectIdentifier that dwnp returns for each one. A dictionary
 * serves lookups and a list keeps insertion order. Both constructors fill the two collections
 * together, so they stay in step.
 */
using System;
using System.Collections.Generic;

internal sealed class ItemLookup : ValueEquality
{
	public ItemLookup(ServiceBinding binding)
	{
		ObjectIdentifier id = binding.dwnp();
		this.bindings.Add(id, binding);
		this.order = new List<ObjectIdentifier> { id };
	}

	public ItemLookup(ServiceBinding[] bindingList)
	{
		// The constructor throws when HashHelper2.bwhn rejects the array, and Dictionary.Add
		// throws if two bindings give the same identifier.
		if (HashHelper2.bwhn(bindingList))
		{
			throw new ArgumentException(StringResolver2.tec(-1666470243), StringResolver2.tec(-1666470325));
		}
		this.order = new List<ObjectIdentifier>(bindingList.Length);
		foreach (ServiceBinding binding in bindingList)
		{
			ObjectIdentifier id = binding.dwnp();
			this.bindings.Add(id, binding);
			this.order.Add(id);
		}
	}

	private readonly List<ObjectIdentifier> order;

	private readonly Dictionary<ObjectIdentifier, ServiceBinding> bindings = new Dictionary<ObjectIdentifier, ServiceBinding>();
}
