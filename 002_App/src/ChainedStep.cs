/*
 * Immutable holder for a session binder, a cipher, bit-string transforms and an item collection.
 * The constructor throws ArgumentNullException for any of the first three when null, but accepts a
 * null item collection.
 */
using System;

sealed class ChainedStep
	: IdentifiedObject
{
	readonly SessionBinder2 binder;
	readonly Cipher cipher;
	readonly BitStringValue transforms;
	readonly ItemCollection4 paras;
	public ChainedStep(SessionBinder2 configFile, Cipher addr, BitStringValue transforms, ItemCollection4 paras)
	{
		if (configFile == null) { throw new ArgumentNullException(StringCache.LookupString(-1644815740)); }
		if (addr == null) { throw new ArgumentNullException(StringCache.LookupString(-1644815687)); }
		if (transforms == null) { throw new ArgumentNullException(StringCache.LookupString(-1644815694)); }

		binder = configFile;
		cipher = addr;
		this.transforms = transforms;
		this.paras = paras;
	}
}
