/*
 * Owns a SecureString and disposes it. The null-conditional call makes later Dispose calls do
 * nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;

internal sealed class SecureStringHolder : ResourceBase4, IDisposable
{
	private SecureString secureValue = new SecureString();

	public SecureStringHolder()
	{
	}

	public void Dispose()
	{
		this.secureValue?.Dispose();
		this.secureValue = null;
	}
}
