/*
 * A base packet holding an integer Identifier and a Title on top of RecordHeader. It is built from
 * a RecordContext, whose Source goes to RecordHeader, or decoded from a RawRecord whose first four
 * payload bytes hold the identifier in reversed byte order. Payload writes the identifier with the
 * same reversal. ToString picks a piece by format key, and Matches compares identifiers for
 * subclasses to extend. The static constructor registers the type with TypeRegistry.
 */
using System;

namespace App.Messages
{
    using App.Chat;
    using App.Expressions;
    using App.Storage;
    using Blobs;
    using Commands;
    using Encoding;
    using Markers;
    using Metrics;
    using Protocol;

    internal partial class PacketBase : RecordHeader, IConnectorEndPoint
	{
		static PacketBase()
		{
			TypeRegistry.Register(typeof(PacketBase));
		}

		public int Identifier
		{
			get { return this.identifier; }
			protected set { this.identifier = value; }
		}

		public string Title
		{
			get { return this.title; }
			protected set { this.title = value; }
		}

		protected PacketBase(RecordContext context, byte kind, int identifier, string title) : base(context.Source, kind)
		{
			this.Identifier = identifier;
			this.Title = title;
		}

		/// <summary>
		/// this.Code is virtual, so the Code checked is the one a subclass returns. A payload
		/// shorter than four bytes makes Buffer.BlockCopy throw ArgumentException.
		/// </summary>
		internal PacketBase(RawRecord record) : base(record)
		{
			if (record.Code != this.Code)
			{
				throw new ArgumentException();
			}
			if (record.Version != 1)
			{
				throw new NotSupportedException();
			}
			byte[] array = new byte[4];
			Buffer.BlockCopy(record.Payload, 0, array, 0, 4);
			Array.Reverse(array);
			this.Identifier = BitConverter.ToInt32(array, 0);
		}

		public override byte Code
		{
			get { return 70; }
		}

		public override byte Version
		{
			get { return 1; }
		}

		public override byte[] Payload
		{
			get
			{
				byte[] array = IntConverter.ToBytes.Invoke(this.Identifier);
				Array.Reverse(array);
				return array;
			}
		}

		public override string ToString(string format, IFormatProvider provider)
		{
			if (FormatRules.Check.Invoke(format))
			{
				format = AddressCodec.Decode(432178583);
			}
			if (provider == null)
			{
				provider = CultureFactory.Current.Invoke();
			}
			// Two different keys give the same fixed string.
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(3439725)) || StringMatcher.Equal.Invoke(format, keyLookup.Invoke(3439730)))
			{
				return AddressCodec.Decode(726119182);
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(1405115)))
			{
				// A new ChannelCatalog is looked up by Identifier on each call; with no entry, the
				// bare number is formatted with provider.
				ChannelInfo channelInfo = new ChannelCatalog()[this.Identifier];
				if (channelInfo == null)
				{
					return this.Identifier.ToString(provider);
				}
				return AddressCodec.Apply(channelInfo, AddressCodec.Decode(2069618607));
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(19779)))
			{
				return string.Empty;
			}
			if (StringMatcher.Equal.Invoke(format, keyLookup.Invoke(19774)))
			{
				return this.Title;
			}
			return StringFormatter.Format.Invoke(AddressCodec.Decode(1733953791), this.ToString(AddressCodec.Decode(53177615), provider), this.ToString(AddressCodec.Decode(912891025), provider), this.ToString(AddressCodec.Decode(1140512609), provider));
		}

		public virtual bool Matches(int value, string name, string secondName, byte[] tag, string extra)
		{
			// Identifier 0 never matches, not even against value 0, while Identifier 5 matches
			// only 5. The other arguments are not used here.
			if (this.Identifier == 0)
			{
				return false;
			}
			return this.Identifier == value;
		}
	}
}
