/*
 * Writes a list of records to a stream in two sections. The first section is a format byte 4, then
 * a 16-byte AES IV, then a two-byte length, then an AES-encrypted, deflate-compressed block. That
 * block holds, for each record, the counts and values of its afvr, afvs and afvt collections. The
 * second section writes every record again in full through ItemWriter.ftx, each behind its own
 * four-byte length. Every count and length is checked against the width of its prefix and throws
 * OverflowException rather than being truncated.
 */
namespace App.Storage.Variants
{
    #region Imports

            using System.Collections.Generic;
            using App.Chat;
            using Messaging;
            using Sockets;
        #endregion

    internal sealed class ListSerializer<T>
        : ObjectWriterBase<IList<T>>
        where T : IRecord, new()
    {
        /// <summary>
        /// Returns whatever AddressCodec.ayyo yields. It must be a valid AES key length (16, 24 or
        /// 32 bytes) or the Key setter in Serialize throws.
        /// </summary>
        internal static byte[] GetKey()
        {
            return AddressCodec.ayyo();
        }

        protected override void Serialize(IList<T> items, System.IO.Stream stream)
        {
            // This byte is written in the clear, ahead of the IV, and is not part of the encrypted
            // block.
            stream.WriteByte(4);

            using (var buffer = new System.IO.MemoryStream())
            {
                using (var writer = new System.IO.BinaryWriter(buffer))
                {
                    // The item count is stored as a two-byte unsigned value, so more than 65535
                    // items throws. Without the check, 70000 items would silently be stored as
                    // 4464.
                    if (items.Count > ushort.MaxValue)
                    {
                        throw new System.OverflowException();
                    }
                    writer.Write((ushort)items.Count);

                    // Each record adds three count-prefixed runs in the fixed order afvr, afvs,
                    // afvt, each with the same 65535 limit. A reader must consume them in exactly
                    // this order.
                    foreach (var record in items)
                    {
                        if (record.afvr.Count > ushort.MaxValue)
                        {
                            throw new System.OverflowException();
                        }
                        writer.Write((ushort)record.afvr.Count);
                        foreach (var value in record.afvr)
                        {
                            writer.Write(value);
                        }

                        if (record.afvs.Count > ushort.MaxValue)
                        {
                            throw new System.OverflowException();
                        }
                        writer.Write((ushort)record.afvs.Count);
                        foreach (var value in record.afvs)
                        {
                            writer.Write(value);
                        }

                        if (record.afvt.Count > ushort.MaxValue)
                        {
                            throw new System.OverflowException();
                        }
                        writer.Write((ushort)record.afvt.Count);
                        foreach (var value in record.afvt)
                        {
                            writer.Write(value);
                        }
                    }

                    // The provider generates its own IV, which is written first as 16 raw bytes
                    // (one AES block) so a reader can build the matching decryptor with the same
                    // key.
                    using (var aes = new System.Security.Cryptography.AesCryptoServiceProvider())
                    {
                        aes.Key = ListSerializer<T>.GetKey();
                        stream.Write(aes.IV, 0, 16);

                        using (var key = aes.CreateEncryptor())
                        {
                            using (var memory = new System.IO.MemoryStream())
                            {
                                using (var crypto = new System.Security.Cryptography.CryptoStream(memory, key, System.Security.Cryptography.CryptoStreamMode.Write))
                                {
                                    // leaveOpen is true so that disposing the deflate stream
                                    // flushes its last compressed bytes into crypto without
                                    // closing it. FlushFinalBlock can then still add the final
                                    // padded block before memory's length is read.
                                    using (var deflate = new System.IO.Compression.DeflateStream(crypto, System.IO.Compression.CompressionMode.Compress, true))
                                    {
                                        buffer.WriteTo(deflate);
                                    }
                                    crypto.FlushFinalBlock();

                                    // The encrypted block's length goes into a two-byte
                                    // BitConverter prefix in the platform's byte order, so the
                                    // block may be at most 65535 bytes.
                                    if (memory.Length > ushort.MaxValue)
                                    {
                                        throw new System.OverflowException();
                                    }
                                    stream.Write(System.BitConverter.GetBytes((ushort)memory.Length), 0, 2);
                                    memory.WriteTo(stream);
                                }
                            }
                        }
                    }
                }
            }

            // After the encrypted section, each record is serialized separately by ItemWriter.ftx
            // in list order, preceded by a four-byte BitConverter length.
            foreach (var record in items)
            {
                using (var memory = new System.IO.MemoryStream())
                {
                    ItemWriter.ftx(record, memory);
                    if (memory.Length > uint.MaxValue)
                    {
                        throw new System.OverflowException();
                    }
                    stream.Write(System.BitConverter.GetBytes((uint)memory.Length), 0, 4);
                    memory.WriteTo(stream);
                }
            }
        }
    }
}
