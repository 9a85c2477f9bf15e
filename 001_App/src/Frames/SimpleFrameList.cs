/*
 * Builds single-entry frames with three header bytes, up to 63 data bytes and a checksum that is
 * the sum of all earlier bytes, wrapping at 256. The first byte carries the data length in its low
 * six bits. Target is derived from the frame code and byte 1.
 */
using System;
using App.Chat;
using App.Expressions;
using Compression;
using Descriptors;
using Protocol;
using Toggles;
namespace Frames
{
	internal sealed partial class SimpleFrameList : FrameList
	{
		public SimpleFrameList()
		{
		}
		public SimpleFrameList(CompactValue mode, byte[] data, FlagSet flags)
		{
			FrameEntry item = new FrameEntry(mode, data, flags);
			Add(item);
		}
		public SimpleFrameList(CompactValue mode, FlagSet flags, DescriptorKind kind, byte[] data)
			: this(mode, flags, new FrameDescriptor(AddressCodec.ToByte(kind), kind), data)
		{
		}
		public SimpleFrameList(CompactValue mode, FlagSet flags, FrameDescriptor source, byte[] data)
		{
			// Since the length stays at 63 or less, the header byte stays within 192 to 255 here
			// and within 128 to 191 in the two-descriptor form.
			if (data.Length > 63)
			{
				throw new NotImplementedException();
			}
			byte[] array = new byte[3 + data.Length + 1];
			Buffer.BlockCopy(data, 0, array, 3, data.Length);
			// A 5-byte payload gives header 197 and a 9-byte frame.
			array[0] = (byte)(192 + data.Length);
			array[1] = 51;
			array[2] = ((source.Address != 0) ? (byte)source.Address : AddressCodec.ToByte(source.Kind));
			for (int j = 0; j < array.Length - 1; j++)
			{
				array[array.Length - 1] = (byte)(array[array.Length - 1] + array[j]);
			}
			FrameEntry item = new FrameEntry(mode, array, flags);
			Add(item);
		}
		public SimpleFrameList(CompactValue mode, FlagSet flags, FrameDescriptor source, FrameDescriptor target, byte[] data)
		{
			if (data.Length > 63)
			{
				throw new NotImplementedException();
			}
			byte[] array = new byte[3 + data.Length + 1];
			Buffer.BlockCopy(data, 0, array, 3, data.Length);
			array[0] = (byte)(128 + data.Length);
			// Byte 1 holds the target and byte 2 the source. A zero address is replaced by the
			// kind's byte.
			array[1] = ((target.Address != 0) ? (byte)target.Address : AddressCodec.ToByte(target.Kind));
			array[2] = ((source.Address != 0) ? (byte)source.Address : AddressCodec.ToByte(source.Kind));
			for (int k = 0; k < array.Length - 1; k++)
			{
				array[array.Length - 1] = (byte)(array[array.Length - 1] + array[k]);
			}
			FrameEntry item = new FrameEntry(mode, array, flags);
			Add(item);
		}
		public override FrameDescriptor Target
		{
			get
			{
				// GetCode decides the case. None gives no target, any code other than Physical
				// gives a broadcast descriptor, and Physical reads the address from byte 1.
				if (GetCode() == FrameCode.None)
				{
					return default(FrameDescriptor);
				}
				if (GetCode() != FrameCode.Physical)
				{
					return new FrameDescriptor(0, DescriptorKind.Broadcast);
				}
				byte address = Data[1];
				return new FrameDescriptor(address, AddressCodec.ToKind(Data[1]));
			}
		}
	}
}
