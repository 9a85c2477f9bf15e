/*
 * Writes a list of items in three parts: a tag byte, then an encrypted and deflated index of each
 * item's names, aliases, categories and label, then each item's body as produced by itemFormat.
 * Counts in the index are 16-bit and body lengths are 32-bit, so any larger count or length throws
 * OverflowException. Bytes written before the throw stay in the stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using App.Tags;
using ns60;
using ns65;

namespace App.Serializers
{
	internal sealed class ListSerializer<T> : ParseResult<IList<T>> where T : Class2167, new()
	{
		private readonly ParseResult<T> itemFormat;

		/// <summary>
		/// Every call encrypts with the key from EditorUtilities.smethod_2481; only the IV changes
		/// between writes.
		/// </summary>
		internal static byte[] GetKeyBytes()
		{
			return EditorUtilities.smethod_2481();
		}

		protected override void WriteItems(IList<T> items, Stream stream)
		{
			// The leading 5 acts as the format tag; readers check it before the encrypted header.
			stream.WriteByte(5);
			using (MemoryStream memoryStream = new MemoryStream())
			{
				using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream))
				{
					bool flag = items.Count > 65535;
					if (flag)
					{
						throw new OverflowException();
					}
					// The three per-item counts below use the same 2-byte form, and each count is
					// followed by its entries.
					binaryWriter.Write((ushort)items.Count);
					foreach (T t in items)
					{
						bool flag2 = t.names.Count > 65535;
						if (flag2)
						{
							throw new OverflowException();
						}
						binaryWriter.Write((ushort)t.names.Count);
						foreach (string str in t.names)
						{
							// BinaryWriter prefixes each string with its UTF-8 byte length as a
							// 7-bit encoded integer.
							binaryWriter.Write(str);
						}
						bool flag3 = t.aliases.Count > 65535;
						if (flag3)
						{
							throw new OverflowException();
						}
						binaryWriter.Write((ushort)t.aliases.Count);
						foreach (string str2 in t.aliases)
						{
							binaryWriter.Write(str2);
						}
						bool flag4 = t.categories.Count > 65535;
						if (flag4)
						{
							throw new OverflowException();
						}
						binaryWriter.Write((ushort)t.categories.Count);
						foreach (ushort num in t.categories)
						{
							binaryWriter.Write(num);
						}
						// A null label is written as an empty string, so a reader gets "" rather
						// than null.
						binaryWriter.Write(t.label ?? string.Empty);
					}
					using (AesCryptoServiceProvider aesCryptoServiceProvider = new AesCryptoServiceProvider())
					{
						aesCryptoServiceProvider.Key = ListSerializer<T>.GetKeyBytes();
						stream.Write(aesCryptoServiceProvider.IV, 0, 16);
						using (ICryptoTransform cryptoTransform = aesCryptoServiceProvider.CreateEncryptor())
						{
							using (MemoryStream memoryStream2 = new MemoryStream())
							{
								using (CryptoStream cryptoStream = new CryptoStream(memoryStream2, cryptoTransform, CryptoStreamMode.Write))
								{
									// leaveOpen lets the deflater flush its tail into cryptoStream
									// before FlushFinalBlock adds the final padded block.
									using (DeflateStream deflateStream = new DeflateStream(cryptoStream, CompressionMode.Compress, true))
									{
										memoryStream.WriteTo(deflateStream);
									}
									cryptoStream.FlushFinalBlock();
									// After the tag byte, the index layout is a 16-byte IV, a
									// 2-byte ciphertext length in machine byte order
									// (BitConverter), then the ciphertext. A 70000-byte ciphertext
									// throws even when every count fits.
									bool flag5 = memoryStream2.Length > 65535L;
									if (flag5)
									{
										throw new OverflowException();
									}
									stream.Write(BitConverter.GetBytes((ushort)memoryStream2.Length), 0, 2);
									memoryStream2.WriteTo(stream);
								}
							}
						}
					}
				}
			}
			// Bodies follow outside this method's encryption, in index order, each with a 4-byte
			// length prefix, so body i belongs to index entry i.
			foreach (T t2 in items)
			{
				using (MemoryStream memoryStream3 = new MemoryStream())
				{
					this.itemFormat.Write(t2, memoryStream3);
					bool flag6 = memoryStream3.Length > uint.MaxValue;
					if (flag6)
					{
						throw new OverflowException();
					}
					stream.Write(BitConverter.GetBytes((uint)memoryStream3.Length), 0, 4);
					memoryStream3.WriteTo(stream);
				}
			}
		}
	}
}
