/*
 * Stores two byte arrays and key parameters for an encrypting context built from the given
 * generation parameters; only the second array is null-checked.
 */
using System;

sealed partial class KeyedTransform3 : BoundContext {
	readonly byte[] firstPart;
	readonly byte[] secondPart;
	readonly KeyParameters parameters;
	internal KeyedTransform3(NamedAlgorithm keyPairGenerationParameters, byte[] c0, byte[] c1, KeyParameters prescaler) : base(isEncrypt: true, keyPairGenerationParameters) {
		firstPart = c0;
		secondPart = ((c1 != null) ? c1 : throw new ArgumentNullException(StringCache.LookupString(-1644710583)));
		parameters = prescaler;
	}
}
