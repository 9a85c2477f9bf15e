/*
 * Decodes a RawRecord into a packet with an identifier, a status string and a title. The payload
 * is laid out as a 4-byte identifier, a length byte n, n status bytes, then a title length byte
 * and the title bytes. ToString selects its output by matching the format against keyLookup keys,
 * and one key returns the status. The static constructor registers the type with TypeRegistry.
 */
using System;

namespace App.Transport
{
    using App.Chat;
    using App.Expressions;
    using App.Messages;
    using Encoding;

    internal sealed partial class StatusPacket : PacketBase
	{
		static StatusPacket()
		{
			TypeRegistry.Register(typeof(StatusPacket));
		}

		public StatusPacket(RawRecord record) : base(record)
		{
			if (record.Code != this.Code)
			{
				throw new ArgumentException();
			}
			if (record.Version != 1)
			{
				throw new NotSupportedException();
			}
			// The four bytes are reversed before BitConverter.ToInt32, in the same order
			// PacketBase reads them.
			byte[] array = new byte[4];
			Buffer.BlockCopy(record.Payload, 0, array, 0, 4);
			Array.Reverse(array);
			this.Identifier = BitConverter.ToInt32(array, 0);
			// Each byte becomes one char. Bytes past the payload end are skipped, so a length byte
			// larger than the data gives a shorter status.
			for (int index = 0; index < record.Payload[4]; index++)
			{
				if (5 + index < record.Payload.Length)
				{
					this.status += ((char)record.Payload[5 + index]).ToString();
				}
			}
			// The title length byte is at 5 + n, which is index 7 when n = 2; if the payload ends
			// before it, no title is read.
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
				format = AddressCodec.Decode(628750152);
			}
			if (provider == null)
			{
				provider = CultureFactory.Current.Invoke();
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(3439729)))
			{
				return StringJoiner.Join.Invoke(base.ToString(format, provider), AddressCodec.Decode(13629470));
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(3439734)))
			{
				return AddressCodec.Decode(1017576703);
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(1405119)))
			{
				return base.ToString(format, provider);
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(19783)))
			{
				return this.status;
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(19778)))
			{
				return base.ToString(format, provider);
			}
			return ArgFormatter.Format.Invoke(AddressCodec.Decode(207872968), new object[]
			{
				this.ToString(AddressCodec.Decode(670989201), provider),
				this.ToString(AddressCodec.Decode(1816709366), provider),
				this.ToString(AddressCodec.Decode(1850361912), provider),
				this.ToString(AddressCodec.Decode(473966923), provider)
			});
		}
	}
}
