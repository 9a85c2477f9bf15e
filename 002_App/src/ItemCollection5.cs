/*
 * Holds ProviderWrapper2 values: either an array checked by EmptyArrays.gbng, or one non-null item
 * wrapped in a one-element array.
 */
using System;

sealed class ItemCollection5 : IdentifiedObject {
	readonly ProviderWrapper2[] moduli;
	public ItemCollection5(ProviderWrapper2[] moduli) {
		object[] array = moduli;
		if (EmptyArrays.gbng(array))
		{
			throw new ArgumentNullException(StringCache.LookupString(-1645094573), StringCache.LookupString(-1645102610));
		}
		// Stores the caller's array by reference, without copying.
		this.moduli = moduli;
	}

	public ItemCollection5(ProviderWrapper2 modulus) {
		moduli = new ProviderWrapper2[1] { modulus ?? throw new ArgumentNullException(StringCache.LookupString(-1645094588)) };
	}
}
