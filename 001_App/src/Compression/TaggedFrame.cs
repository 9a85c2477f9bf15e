/*
 * Builds single-entry frames laid out as three header bytes, up to 63 data bytes and a trailing
 * checksum. The payload is the bytes between the header and the checksum.
 */
using System;
using App.Chat;
using App.Expressions;
using Descriptors;
using Protocol;
using Routing;
using Toggles;
namespace Compression
{
	internal sealed class TaggedFrame : RequestPacket
	{
		/// <summary>
		/// For frames built here this is the checksum byte.
		/// </summary>
		public byte LastByte
		{
			get
			{
				return Data[Data.Length - 1];
			}
		}
		public TaggedFrame()
		{
		}
		public TaggedFrame(CompactValue mode, byte[] data, FlagSet flags)
		{
			FrameEntry item = new FrameEntry(mode, data, flags);
			Add(item);
		}
		/// <summary>
		/// Byte 2 ends up as ToByte(kind) either way, since the descriptor's address is set to that
		/// value and a zero address falls back to the same call.
		/// </summary>
		public TaggedFrame(CompactValue mode, FlagSet flags, DescriptorKind kind, byte[] data)
			: this(mode, flags, new FrameDescriptor(AddressCodec.ToByte(kind), kind), data)
		{
		}
		public TaggedFrame(CompactValue mode, FlagSet flags, FrameDescriptor source, byte[] data)
		{
			// Payloads over 63 bytes throw, so the frame never exceeds 67 bytes.
			if (data.Length > 63)
			{
				throw new NotImplementedException();
			}
			byte[] array = new byte[3 + data.Length + 1];
			Buffer.BlockCopy(data, 0, array, 3, data.Length);
			array[0] = 104;
			array[1] = 106;
			array[2] = ((source.Address != 0) ? (byte)source.Address : AddressCodec.ToByte(source.Kind));
			// The checksum byte starts at zero and collects the sum of all earlier bytes, wrapping
			// at 256. With source byte 16 and data {1, 2}: 104 + 106 + 16 + 1 + 2 = 229.
			for (int j = 0; j < array.Length - 1; j++)
			{
				array[array.Length - 1] = (byte)(array[array.Length - 1] + array[j]);
			}
			FrameEntry item = new FrameEntry(mode, array, flags);
			Add(item);
		}
		public TaggedFrame(CompactValue mode, FlagSet flags, FrameDescriptor source, FrameDescriptor target, byte[] data)
		{
			if (data.Length > 63)
			{
				throw new NotImplementedException();
			}
			byte[] array = new byte[3 + data.Length + 1];
			Buffer.BlockCopy(data, 0, array, 3, data.Length);
			array[0] = 108;
			// A descriptor with address 0 is written as its kind's byte instead.
			array[1] = ((target.Address != 0) ? (byte)target.Address : AddressCodec.ToByte(target.Kind));
			array[2] = ((source.Address != 0) ? (byte)source.Address : AddressCodec.ToByte(source.Kind));
			for (int k = 0; k < array.Length - 1; k++)
			{
				array[array.Length - 1] = (byte)(array[array.Length - 1] + array[k]);
			}
			FrameEntry item = new FrameEntry(mode, array, flags);
			Add(item);
		}
		protected override byte[] BuildPayload()
		{
			// Drops the leading GetHeaderKind() bytes and the final checksum byte. If it returns 3
			// for a 6-byte frame, the payload is bytes 3 and 4.
			int num = Data.Length - GetHeaderKind() - 1;
			byte[] array = new byte[num];
			ArrayCopier.Copy(Data, GetHeaderKind(), array, 0, array.Length);
			return array;
		}
	}
}
