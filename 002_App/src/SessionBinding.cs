/*
 * Binds a session to either a parameter pair or a certificate. Each constructor sets one of the
 * two, rejects null for it, and leaves the other null.
 */
using System;

internal sealed class SessionBinding : IdentifiedObject, IBufferOwner
{
	private readonly ParameterPair3 parameters;

	private readonly CertificateContext certificate;

	public SessionBinding(ParameterPair3 parameters)
	{
		this.parameters = parameters ?? throw new ArgumentNullException(StringCache.LookupString(-1645093424));
	}

	public SessionBinding(CertificateContext certificate)
	{
		this.certificate = certificate ?? throw new ArgumentNullException(StringCache.LookupString(-1645093435));
	}
}
