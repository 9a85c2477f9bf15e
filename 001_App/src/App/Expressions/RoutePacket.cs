/*
 * Decodes a RawRecord into a packet with an identifier, a route name, an optional two-byte route
 * tag and a title; its Code is 62 and its Version is 1. The payload is read as a 4-byte
 * identifier, a length byte n, n name bytes, two tag bytes, then a title length byte and the title
 * bytes. ToString selects its output by matching the format against keyLookup keys. Matches
 * narrows PacketBase.Matches by name and tag.
 */
using System;
using System.Linq;

namespace App.Expressions
{
    using App.Chat;
    using App.Messages;
    using Encoding;

    internal sealed partial class RoutePacket : PacketBase
	{
		static RoutePacket()
		{
			TypeRegistry.Register(typeof(RoutePacket));
		}

		public RoutePacket(RawRecord record) : base(record)
		{
			if (record.Code != this.Code)
			{
				throw new ArgumentException();
			}
			if (record.Version != 1)
			{
				throw new NotSupportedException();
			}
			// The identifier bytes are reversed before BitConverter.ToInt32, as in PacketBase.
			byte[] array = new byte[4];
			Buffer.BlockCopy(record.Payload, 0, array, 0, 4);
			Array.Reverse(array);
			this.Identifier = BitConverter.ToInt32(array, 0);
			for (int index = 0; index < record.Payload[4]; index++)
			{
				if (5 + index < record.Payload.Length)
				{
					this.routeName += ((char)record.Payload[5 + index]).ToString();
				}
			}
			// Both tag bytes, at 5 + n and 5 + n + 1, must exist: with n = 4 the tag is at indices
			// 9 and 10. Otherwise routeTag is not assigned.
			if (5 + record.Payload[4] + 1 < record.Payload.Length)
			{
				this.routeTag = new byte[]
				{
					record.Payload[5 + (int)record.Payload[4] + 0],
					record.Payload[5 + (int)record.Payload[4] + 1]
				};
			}
			// The title length byte is at 5 + n + 2, which is index 11 when n = 4, and the title
			// bytes follow it.
			if (5 + record.Payload[4] + 2 < record.Payload.Length)
			{
				for (int index = 0; index < (int)record.Payload[5 + (int)record.Payload[4] + 2]; index++)
				{
					if (5 + (int)record.Payload[4] + 2 + 1 + index < record.Payload.Length)
					{
						this.Title = this.Title + ((char)record.Payload[5 + (int)record.Payload[4] + 2 + 1 + index]).ToString();
					}
				}
			}
		}

		public override byte Code
		{
			get { return 62; }
		}

		public override byte Version
		{
			get { return 1; }
		}

		public override string ToString(string format, IFormatProvider provider)
		{
			if (FormatRules.Check.Invoke(format))
			{
				format = AddressCodec.Decode(968237540);
			}
			if (provider == null)
			{
				provider = CultureFactory.Current.Invoke();
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(3439732)))
			{
				return StringJoiner.Join.Invoke(base.ToString(format, provider), AddressCodec.Decode(1551840509));
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(3439737)))
			{
				return AddressCodec.Decode(1376063841);
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(1405122)))
			{
				return base.ToString(format, provider);
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(19786)))
			{
				// Renders the route name and the tag joined by TextFormatter.
				return TextFormatter.Format.Invoke(this.routeName, AddressCodec.Decode(2017353907), AddressCodec.Apply(this.routeTag, false));
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(19781)))
			{
				return base.ToString(format, provider);
			}
			return ArgFormatter.Format.Invoke(AddressCodec.Decode(330534829), new object[]
			{
				this.ToString(AddressCodec.Decode(120721357), provider),
				this.ToString(AddressCodec.Decode(1908272576), provider),
				this.ToString(AddressCodec.Decode(1597415305), provider),
				this.ToString(AddressCodec.Decode(794507604), provider)
			});
		}

		public override bool Matches(int value, string name, string secondName, byte[] tag, string extra)
		{
			if (!base.Matches(value, name, secondName, tag, extra))
			{
				return false;
			}
			// routeName is compared to name only after the identifier check passes; a routeName
			// that FormatRules.Check accepts never matches.
			if (FormatRules.Check.Invoke(this.routeName) || !StringMatcher.Equal.Invoke(this.routeName, name))
			{
				return false;
			}
			// A null tag skips the tag test. Otherwise routeTag must exist and equal the tag byte
			// for byte, so tag {1, 2} against a missing routeTag gives false.
			if (tag != null)
			{
				return this.routeTag != null && Enumerable.SequenceEqual<byte>(this.routeTag, tag);
			}
			return true;
		}
	}
}
