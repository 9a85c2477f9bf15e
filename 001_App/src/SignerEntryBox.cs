/*
 * Collects the parts of a signer entry. These are a token pair and an id derived from it by dynr,
 * a required box collection, an optional box collection and an extra box collection, a first box,
 * an optional box, a binding reference and content.
 */
using Microsoft.Extensions.Logging;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;

internal sealed class SignerEntryBox : ValueEquality
{
	private readonly AlgorithmId derivedId;

	private readonly TokenPair pair;

	private readonly BoxCollection4 requiredItems;

	private readonly WrappedBox firstBox;

	private readonly WrappedBox optionalBox;

	private readonly BindingRef binding;

	private readonly BoxCollection4 optionalItems;

	private readonly ByteBlob2 data;

	private readonly BoxCollection4 extraItems;

	public SignerEntryBox(TokenPair tokenPair, BoxCollection4 required, WrappedBox first, WrappedBox optional, BindingRef bindingRef, BoxCollection4 optionalCollection, ByteBlob2 content, BoxCollection4 extra)
	{
		// The optional box and the optional collection must both be given or both be null. Passing
		// only one of them throws ArgumentException before any field is set.
		if ((optional == null) != (optionalCollection == null))
		{
			throw new ArgumentException(StringResolver2.tec(-1666950738));
		}
		// The derived id is computed from tokenPair before the other checks, and tokenPair has no
		// null check of its own.
		derivedId = dynr(tokenPair);
		pair = tokenPair;
		// first, required, bindingRef and content throw ArgumentNullException when null. optional,
		// optionalCollection and extra may be null, subject to the pairing rule above.
		firstBox = first ?? throw new ArgumentNullException(StringResolver2.tec(-1666950809));
		optionalBox = optional;
		requiredItems = required ?? throw new ArgumentNullException(StringResolver2.tec(-1666950798));
		binding = bindingRef ?? throw new ArgumentNullException(StringResolver2.tec(-1666950787));
		optionalItems = optionalCollection;
		data = content ?? throw new ArgumentNullException(StringResolver2.tec(-1666950904));
		extraItems = extra;
	}
}
