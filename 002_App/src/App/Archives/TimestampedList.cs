/*
 * Keeps log events with a UTC creation time and writes them out as one encrypted record.
 * WriteEncrypted first serialises the time, the event count and each event's own encrypted form
 * into a memory buffer. It then deflates that buffer into an AES encryptor and writes the IV, the
 * ciphertext length and the ciphertext to the output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using App.Validation;
using ns60;
using ns36;
using ns37;

namespace App.Archives
{
	internal sealed partial class TimestampedList : ItemList, IEncryptedWritable
	{
		public DateTime GetCreatedUtc()
		{
			return this.dateTime_0;
		}

		private void SetCreatedUtc(DateTime value)
		{
			this.dateTime_0 = value;
		}

		public TimestampedList()
		{
			this.SetCreatedUtc(DateTime.UtcNow);
		}

		/// <summary>
		/// The chained constructor stamps the creation time first; each item then goes through Add
		/// one at a time, in enumeration order.
		/// </summary>
		public TimestampedList(IEnumerable<LogEvent> items) : this()
		{
			foreach (LogEvent item in items)
			{
				this.Add(item);
			}
		}

		public void WriteEncrypted(BinaryWriter output)
		{
			using (MemoryStream memoryStream = new MemoryStream())
			{
				using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream))
				{
					// ToBinary keeps the DateTime's Kind along with its ticks, so
					// DateTime.FromBinary restores both.
					binaryWriter.Write(this.GetCreatedUtc().ToBinary());
					LogEvent[] array = EditorUtilities.GetHistoryEvents(this);
					binaryWriter.Write(array.Length);
					foreach (LogEvent logEvent in array)
					{
						((IEncryptedWritable)logEvent).WriteEncrypted(binaryWriter);
					}
					// Only the key is set, so each fresh provider makes its own random IV. The IV
					// is written in clear as the first 16 bytes (one AES block) so a reader can
					// decrypt.
					using (AesCryptoServiceProvider aesCryptoServiceProvider = new AesCryptoServiceProvider())
					{
						aesCryptoServiceProvider.Key = EditorUtilities.smethod_320();
						output.Write(aesCryptoServiceProvider.IV, 0, 16);
						using (ICryptoTransform cryptoTransform = aesCryptoServiceProvider.CreateEncryptor())
						{
							using (MemoryStream memoryStream2 = new MemoryStream())
							{
								using (CryptoStream cryptoStream = new CryptoStream(memoryStream2, cryptoTransform, CryptoStreamMode.Write))
								{
									// leaveOpen is true so disposing the deflater flushes its last
									// bytes into cryptoStream without closing it. FlushFinalBlock
									// must come after that, or the compressed tail would be
									// missing from the ciphertext.
									using (DeflateStream deflateStream = new DeflateStream(cryptoStream, CompressionMode.Compress, true))
									{
										memoryStream.WriteTo(deflateStream);
									}
									cryptoStream.FlushFinalBlock();
									// The output layout is a 16-byte IV, a 4-byte ciphertext
									// length, then the ciphertext.
									output.Write((int)memoryStream2.Length);
									memoryStream2.WriteTo(output.BaseStream);
								}
							}
						}
					}
				}
			}
		}

		public RecordKind Kind()
		{
			return RecordKind.const_3;
		}
	}
}
