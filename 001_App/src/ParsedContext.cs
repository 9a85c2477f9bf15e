/*
 * Reads a ProviderSource into an algorithm id and, optionally, key info, a policy and an options
 * binding. Each of these is tested in that order against a value taken from GetComparisonKey.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkix;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities;
using Org.BouncyCastle.Utilities.Collections;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Store;

internal sealed class ParsedContext
{
	private AlgorithmId algorithm;

	private KeyInfo3 keyInfo;

	private Policy policy;

	private OptionsBinding options;

	private SourceBinding2 sourceBinding;

	private ProviderSource source;

	private ParsedContext(ProviderSource providerSource)
	{
		source = providerSource;
		// The algorithm comes from the result of __n8f24de6bc5f1009c1b985666. The first candidate
		// value comes from that result's GetComparisonKey.
		algorithm = AlgorithmId.xoo(providerSource.__n8f24de6bc5f1009c1b985666());
		Asn1Container value = providerSource.__n8f24de6bc5f1009c1b985666().GetComparisonKey();
		object obj = value;
		// When a test matches, the value is used and a new value is fetched by calling
		// GetComparisonKey again. When it does not match, the same value moves on to the next
		// test.
		if (obj is KeyInfo3)
		{
			keyInfo = KeyInfo3.dpih(obj);
			value = providerSource.__n8f24de6bc5f1009c1b985666().GetComparisonKey();
		}
		obj = value;
		// This test checks for ProviderSource, but the Policy is built from that value's own
		// GetComparisonKey result.
		if (obj is ProviderSource)
		{
			policy = Policy.dkkd(value.GetComparisonKey());
			value = providerSource.__n8f24de6bc5f1009c1b985666().GetComparisonKey();
		}
		obj = value;
		// If no test matches, keyInfo, policy and options all stay null.
		if (obj is OptionsBinding optionsBinding)
		{
			options = optionsBinding;
		}
	}
}
