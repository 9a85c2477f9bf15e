/*
 * Holds a packet carrying an identifier, a message and a title. It is built either from values or
 * by decoding a RawRecord whose payload is a 4-byte identifier, a length byte, the message bytes,
 * then a length byte and the title bytes. ToString picks its output by matching the format against
 * keyLookup keys. The static constructor registers the type with TypeRegistry.
 */
using System;

namespace App.Chat
{
    using App.Expressions;
    using App.Messages;
    using Commands;
    using Encoding;

    internal sealed partial class ChatPacket : PacketBase
	{
		static ChatPacket()
		{
			TypeRegistry.Register(typeof(ChatPacket));
		}

		public ChatPacket(RecordContext context, byte kind, int identifier, string message, string title) : base(context, kind, identifier, title)
		{
			// A null, empty or over-255-character message throws ArgumentNullException; 255 is the
			// largest count that one length byte, as read by the record constructor, can hold.
			if (string.IsNullOrEmpty(message) || message.Length > 255)
			{
				throw new ArgumentNullException();
			}
			this.message = message;
		}

		public ChatPacket(RawRecord record) : base(record)
		{
			if (record.Code != this.Code)
			{
				throw new ArgumentException();
			}
			if (record.Version != 1)
			{
				throw new NotSupportedException();
			}
			// The bytes are reversed before BitConverter.ToInt32, so on a little-endian host the
			// bytes 00 00 01 2C give 300.
			byte[] array = new byte[4];
			Buffer.BlockCopy(record.Payload, 0, array, 0, 4);
			Array.Reverse(array);
			this.Identifier = BitConverter.ToInt32(array, 0);
			// Each byte becomes one char. Indices past the payload end are skipped, so a length
			// byte larger than the remaining data gives a shorter message.
			for (int index = 0; index < record.Payload[4]; index++)
			{
				if (5 + index < record.Payload.Length)
				{
					this.message += ((char)record.Payload[5 + index]).ToString();
				}
			}
			// The title length byte follows the message at 5 + n: with n = 3 it is at index 8 and
			// the title starts at 9. If the payload ends before that byte, no title is read.
			if (5 + record.Payload[4] < record.Payload.Length)
			{
				for (int index = 0; index < (int)record.Payload[5 + (int)record.Payload[4]]; index++)
				{
					if (5 + (int)record.Payload[4] + 1 + index < record.Payload.Length)
					{
						this.Title = this.Title + ((char)record.Payload[5 + (int)record.Payload[4] + 1 + index]).ToString();
					}
				}
			}
		}

		public override byte Version
		{
			get { return 1; }
		}

		public override string ToString(string format, IFormatProvider provider)
		{
			if (FormatRules.Check.Invoke(format))
			{
				format = AddressCodec.Decode(2075921873);
			}
			if (provider == null)
			{
				provider = CultureFactory.Current.Invoke();
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(3439727)))
			{
				return StringJoiner.Join.Invoke(base.ToString(format, provider), AddressCodec.Decode(1047219553));
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(3439732)))
			{
				return AddressCodec.Decode(538509526);
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(1405117)))
			{
				return base.ToString(format, provider);
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(19781)))
			{
				return this.message;
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(19776)))
			{
				return base.ToString(format, provider);
			}
			return ArgFormatter.Format.Invoke(AddressCodec.Decode(1314351216), new object[]
			{
				this.ToString(AddressCodec.Decode(569597247), provider),
				this.ToString(AddressCodec.Decode(251051334), provider),
				this.ToString(AddressCodec.Decode(49629120), provider),
				this.ToString(AddressCodec.Decode(1315611019), provider)
			});
		}
	}
}
