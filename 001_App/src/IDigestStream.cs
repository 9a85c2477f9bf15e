using System;

/// <summary>
/// Disposable, so callers should dispose it once the hash has been read.
/// </summary>
internal interface IDigestStream : IDisposable
{
	byte[] Hash();

	byte[] GetBytes();
}
