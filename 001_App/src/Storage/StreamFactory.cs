using System.IO;
using System.Security.Cryptography;
using ns62;

namespace Storage
{
	/// <summary>
	/// Opens the encrypted parts of the program's files.
	/// </summary>
	internal static class StreamFactory
	{
		/// <summary>
		/// The next length bytes of the stream, decrypted (AES, CBC, PKCS7 padding) with the
		/// schema's key and the IV. The database versions 5 to 7 all use this cipher. The bytes
		/// are taken off the stream now, so it stands after them; a stream that ends first
		/// throws EndOfStreamException, a wrong key or damaged bytes CryptographicException
		/// while reading.
		/// </summary>
		internal static Stream __nd31853af342a86a2e9f4f4ca(DatabaseSchema schema, int version, byte[] iv, Stream stream, int length)
		{
			if (length < 0)
			{
				throw new EndOfStreamException();
			}
			byte[] data = new byte[length];
			stream.ReadExactly(data, 0, length);
			Aes aes = Aes.Create();
			aes.Key = schema.byte_0;
			aes.IV = iv;
			return new CryptoStream(new MemoryStream(data, false), aes.CreateDecryptor(), CryptoStreamMode.Read);
		}
	}
}
