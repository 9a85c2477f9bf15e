using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using ns36;
using ns60;

namespace App.Archives
{
	internal sealed partial class TimestampedList
	{
		private DateTime dateTime_0;

		/// <summary>
		/// Reads a list WriteEncrypted wrote (the IV, the length, the encrypted deflate stream of
		/// the creation time, the count and the events). A stream that ends first throws
		/// EndOfStreamException; damaged bytes throw CryptographicException or
		/// InvalidDataException.
		/// </summary>
		internal static TimestampedList smethod_0(BinaryReader input)
		{
			byte[] iv = input.ReadBytes(16);
			int length = input.ReadInt32();
			if (iv.Length != 16 || length < 0)
			{
				throw new EndOfStreamException();
			}
			byte[] data = input.ReadBytes(length);
			if (data.Length != length)
			{
				throw new EndOfStreamException();
			}
			using (AesCryptoServiceProvider aesCryptoServiceProvider = new AesCryptoServiceProvider())
			{
				aesCryptoServiceProvider.Key = EditorUtilities.smethod_320();
				aesCryptoServiceProvider.IV = iv;
				using (ICryptoTransform cryptoTransform = aesCryptoServiceProvider.CreateDecryptor())
				{
					using (CryptoStream cryptoStream = new CryptoStream(new MemoryStream(data, false), cryptoTransform, CryptoStreamMode.Read))
					{
						using (DeflateStream deflateStream = new DeflateStream(cryptoStream, CompressionMode.Decompress))
						{
							using (BinaryReader binaryReader = new BinaryReader(deflateStream))
							{
								TimestampedList list = new TimestampedList();
								list.SetCreatedUtc(DateTime.FromBinary(binaryReader.ReadInt64()));
								int count = binaryReader.ReadInt32();
								for (int i = 0; i < count; i++)
								{
									list.Add(LogEvent.Read(binaryReader));
								}
								return list;
							}
						}
					}
				}
			}
		}
	}
}
