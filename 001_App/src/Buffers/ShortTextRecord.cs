/*
 * Holds an identifier, a name and a description, either given directly or parsed from a version-1
 * raw record. ToString renders them by format key. Matches2 succeeds when the identifier agrees
 * and the name matches the secondary search value. The static constructor registers the type with
 * Encoding.TypeRegistry.
 */
using System;

namespace Buffers
{
	internal sealed partial class ShortTextRecord : Compression.RecordBase
	{
		public ShortTextRecord(Commands.RecordContext context, byte kind, int identifier, string text, string description) : base(context, kind, identifier, description)
		{
			// Null text, empty text and text over 255 characters all throw ArgumentNullException.
			// 255 is also the most the one-byte name count at index 4 of the parsed layout can
			// express.
			if (string.IsNullOrEmpty(text) || text.Length > 255)
			{
				throw new ArgumentNullException();
			}
			name = text;
		}

		/// <summary>
		/// Layout: bytes 0–3 hold the big-endian identifier and byte 4 the name count n, followed
		/// by n name bytes, a description count at 5+n and then the description. Example: {0,0,0,5,
		/// 2,'o','k', 1,'d'} gives 5, "ok" and "d".
		/// </summary>
		internal ShortTextRecord(App.Expressions.RawRecord record) : base(record)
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
				for (int j = 0; j < record.Data[4]; j++)
				{
					if (5 + j < record.Data.Length)
					{
						name += ((char)record.Data[5 + j]).ToString();
					}
				}
				// A record that ends right after the name leaves Description untouched by this
				// parse.
				if (5 + record.Data[4] >= record.Data.Length)
				{
					return;
				}
				for (int k = 0; k < record.Data[5 + record.Data[4]]; k++)
				{
					if (5 + record.Data[4] + 1 + k < record.Data.Length)
					{
						Description = $"{Description}{((char)record.Data[5 + record.Data[4] + 1 + k])}";
					}
				}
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
		/// The first matching key wins. An empty format gets a default key and a null provider a
		/// fresh culture.
		/// </summary>
		public override string ToString(string format, IFormatProvider provider)
		{
			if (FormatRules.IsEmpty(format))
			{
				format = App.Chat.AddressCodec.GetText(1950609672);
			}
			if (provider == null)
			{
				provider = CultureFactory.Create();
			}
			if (StringMatcher.Match(format, lookup(3439712)))
			{
				return StringJoiner.Join(base.ToString(format, provider), App.Chat.AddressCodec.GetText(773009436));
			}
			if (StringMatcher.Match(format, lookup(3439717)))
			{
				return App.Chat.AddressCodec.GetText(1867948859);
			}
			if (StringMatcher.Match(format, lookup(1405102)))
			{
				return base.ToString(format, provider);
			}
			if (StringMatcher.Match(format, lookup(19766)))
			{
				return name;
			}
			if (StringMatcher.Match(format, lookup(19761)))
			{
				return base.ToString(format, provider);
			}
			return ArgFormatter.Format(App.Chat.AddressCodec.GetText(472745745), new object[] { ToString(App.Chat.AddressCodec.GetText(1575974539), provider), ToString(App.Chat.AddressCodec.GetText(1648419036), provider), ToString(App.Chat.AddressCodec.GetText(547095358), provider), ToString(App.Chat.AddressCodec.GetText(958629533), provider) });
		}

		/// <summary>
		/// Unlike LongTextRecord.Matches4, the name is compared with secondary, not primary. An
		/// empty name never matches.
		/// </summary>
		public override bool Matches2(int identifier, string primary, string secondary, byte[] bytes, string other)
		{
			if (!base.Matches(identifier, primary, secondary, bytes, other))
			{
				return false;
			}
			if (FormatRules.IsEmpty(name))
			{
				return false;
			}
			return StringMatcher.Match(name, secondary);
		}

		static ShortTextRecord()
		{
			Encoding.TypeRegistry.Register(typeof(ShortTextRecord));
		}
	}
}
