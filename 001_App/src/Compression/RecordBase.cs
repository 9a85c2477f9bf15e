/*
 * Base for records that carry an identifier. It builds the header either from a context key and
 * kind or from a raw record, and in the raw case reads a big-endian identifier from the first four
 * bytes. ToString renders the identifier, the description or a composed view, and Matches compares
 * only the identifier. The record types here call its Matches and ToString for their shared parts.
 */
using System;

namespace Compression
{
	internal partial class RecordBase : Markers.RecordHeader, Payloads.IRecordCodec
	{
		public string Description
		{
			get
			{
				return description;
			}
			protected set
			{
				description = value;
			}
		}

		/// <summary>
		/// Chains to the four-argument constructor with a null description.
		/// </summary>
		public RecordBase(Commands.RecordContext context, byte kind, int identifier) : this(context, kind, identifier, (string)null)
		{
		}

		public RecordBase(Commands.RecordContext context, byte kind, int identifier, string description) : base(context.Key, kind)
		{
			Identifier = identifier;
			Description = description;
		}

		/// <summary>
		/// Only the first four bytes are read here. {0x00,0x00,0x01,0x2C} reverses to
		/// {0x2C,0x01,0,0}, and BitConverter on a little-endian host then gives 300.
		/// </summary>
		internal RecordBase(App.Expressions.RawRecord record) : base(record)
		{
			if (record.Kind != Kind)
			{
				throw new ArgumentException();
			}
			if (record.Version == (byte)1)
			{
				byte[] array = new byte[4];
				Buffer.BlockCopy(record.Data, 0, array, 0, 4);
				Array.Reverse(array);
				Identifier = BitConverter.ToInt32(array, 0);
				return;
			}
			throw new NotSupportedException();
		}

		public override byte Version
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// An empty format gets a default key and a null provider a fresh culture before the keys
		/// are compared in order.
		/// </summary>
		public override string ToString(string format, IFormatProvider provider)
		{
			if (FormatRules.IsEmpty(format))
			{
				format = App.Chat.AddressCodec.GetText(1796826248);
			}
			if (provider == null)
			{
				provider = CultureFactory.Create();
			}
			if (StringMatcher.Match(format, lookup(3439710)) || StringMatcher.Match(format, lookup(3439715)))
			{
				return App.Chat.AddressCodec.GetText(418549113);
			}
			if (StringMatcher.Match(format, lookup(1405100)))
			{
				// A new ResourceTable is built on each call. With no entry for Identifier, the
				// plain number is returned in the provider's format.
				n.ResourceEntry entry = new Blobs.ResourceTable()[Identifier];
				if (entry == null)
				{
					return Identifier.ToString(provider);
				}
				return App.Chat.AddressCodec.Format(entry, App.Chat.AddressCodec.GetText(1856026126));
			}
			if (StringMatcher.Match(format, lookup(19764)))
			{
				return string.Empty;
			}
			if (StringMatcher.Match(format, lookup(19759)))
			{
				return Description;
			}
			return StringFormatter.Format(App.Chat.AddressCodec.GetText(1861745639), (object)ToString(App.Chat.AddressCodec.GetText(1062964590), provider), (object)ToString(App.Chat.AddressCodec.GetText(383951896), provider), (object)ToString(App.Chat.AddressCodec.GetText(1210012760), provider));
		}

		public virtual bool Matches(int identifier, string primary, string secondary, byte[] bytes, string other)
		{
			// An identifier of 0 matches nothing, not even a query for 0.
			if (Identifier == 0)
			{
				return false;
			}
			return Identifier == identifier;
		}

		static RecordBase()
		{
			Encoding.TypeRegistry.Register(typeof(RecordBase));
		}
	}
}
