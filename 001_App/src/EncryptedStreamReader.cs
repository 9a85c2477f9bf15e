/*
 * Reads an AES-encrypted parameter set from a stream. The first 16 bytes are the IV and everything
 * after them is ciphertext. The whole plaintext is buffered in memory before
 * StreamParsers.ReadParameters parses it. LoadAsync wraps the same work and returns null on any
 * exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

internal static class EncryptedStreamReader
{
	internal static async Task<Dictionary<ParameterKey, object>> DecryptAsync(Stream stream, byte[] key, CancellationToken cancellationToken)
	{
		using (Aes aes = Aes.Create())
		{
			// The key must be a valid AES size (16, 24 or 32 bytes), or the setter throws.
			aes.Key = key;
			byte[] iv = new byte[16];
			// If the stream ends before 16 bytes arrive, ReadExactlyAsync throws
			// EndOfStreamException.
			await stream.ReadExactlyAsync(iv, 0, 16, cancellationToken).ConfigureAwait(false);
			aes.IV = iv;
			// The CryptoStream is created with leaveOpen set to true, so disposing it does not
			// close the caller's stream.
			using (ICryptoTransform decryptor = aes.CreateDecryptor())
			using (CryptoStream cryptoStream = new CryptoStream(stream, decryptor, CryptoStreamMode.Read, true))
			using (MemoryStream buffer = new MemoryStream())
			{
				await cryptoStream.CopyToAsync(buffer, cancellationToken).ConfigureAwait(false);
				// The buffer is rewound so the parser starts at the first decrypted byte.
				buffer.Position = 0L;
				return StreamParsers.ReadParameters(buffer);
			}
		}
	}

	internal static async Task<Dictionary<ParameterKey, object>> LoadAsync(Stream stream, byte[] key, CancellationToken cancellationToken)
	{
		try
		{
			return await DecryptAsync(stream, key, cancellationToken);
		}
		catch
		{
			// A bad key, a short stream, padding or parse errors and cancellation all end up here
			// as null.
			return null;
		}
	}
}
