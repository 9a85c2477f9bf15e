using System.IO;

namespace ns36
{
	/// <summary>
	/// A record that writes itself into an encrypted file.
	/// </summary>
	internal interface IEncryptedWritable
	{
		void WriteEncrypted(BinaryWriter output);
	}
}
