/*
 * Builds a list of EcKeyContext entries, either by taking the caller's list or by parsing a
 * stream. Parsing wraps the stream with PushbackStream.bcvw and requires the first tag to be
 * PublicKey or PublicSubkey. It then reads the key, its trust, its signatures and the revocation
 * keys, ID trusts and ID signatures into the first entry. Each further entry comes from gauw for
 * as long as bcwc returns PublicSubkey.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;

internal sealed partial class PublicKeyRingReader : KeyRingBase
{
	private readonly System.Collections.Generic.IList<EcKeyContext> keys;

	internal PublicKeyRingReader(System.Collections.Generic.IList<EcKeyContext> keys)
	{
		this.keys = keys;
	}

	public PublicKeyRingReader(Stream pubRingStream)
	{
		keys = new System.Collections.Generic.List<EcKeyContext>();
		PushbackStream bcpgInputStream = PushbackStream.bcvw(pubRingStream);
		ChannelContext2 initialTag = bcpgInputStream.bcwe();
		if (initialTag != ChannelContext2.PublicKey && initialTag != ChannelContext2.PublicSubkey)
		{
			int tagValue = (int)initialTag;
			// The message joins a cached string with the tag's integer value, formatted by a
			// second cached string.
			throw new IOException(StringCache.LookupString(-1644771389) + tagValue.ToString(StringCache.LookupString(-1645057385)));
		}
		// These reads must keep this order because they all take from the same stream.
		VersionedRecord bCPGKey = blxc(bcpgInputStream);
		TrustedPayload keyTrust = KeyRingBase.adxb(bcpgInputStream);
		System.Collections.Generic.IList<NamedSource> keySigs = KeyRingBase.fzcw(bcpgInputStream);
		global::System.Collections.Generic.IList<EqualityBase> revocationKeys;
		System.Collections.Generic.IList<TrustedPayload> idTrusts;
		System.Collections.Generic.IList<System.Collections.Generic.IList<NamedSource>> idSigs;
		KeyRingBase.adxb(bcpgInputStream, out revocationKeys, out idTrusts, out idSigs);
		keys.Add(new EcKeyContext(bCPGKey, keyTrust, keySigs, revocationKeys, idTrusts, idSigs));
		// The loop stops at the first result that is not PublicSubkey, so input with no subkeys
		// yields a one-entry list.
		while (bcpgInputStream.bcwc() == ChannelContext2.PublicSubkey)
		{
			keys.Add(gauw(bcpgInputStream));
		}
	}
}
