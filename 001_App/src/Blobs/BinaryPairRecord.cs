/*
 * Parses a kind-12, version-1 raw record into an identifier, a count-prefixed name, a two-byte
 * pair and a count-prefixed description. ToString renders these fields or defers to RecordBase,
 * depending on the format key. Matches3 compares them with search values. The static constructor
 * registers the type with Encoding.TypeRegistry, and the CLR runs it once before the type is first
 * used.
 */
using System;
using System.Linq;

namespace Blobs
{
	internal sealed partial class BinaryPairRecord : Compression.RecordBase
	{
		/// <summary>
		/// Layout: bytes 0–3 hold the identifier and byte 4 the name count n, followed by n name
		/// bytes, the pair at 5+n and 6+n, a description count at 7+n and then the description.
		/// Example: {0,0,1,0, 2,'a','b', 0x10,0x20, 1,'x'} gives Identifier 256, name "ab", pair
		/// {0x10,0x20} and description "x".
		/// </summary>
		internal BinaryPairRecord(App.Expressions.RawRecord record) : base(record)
		{
			if (record.Kind != Kind)
			{
				throw new ArgumentException();
			}
			if (record.Version == (byte)1)
			{
				byte[] array = new byte[4];
				Buffer.BlockCopy(record.Data, 0, array, 0, 4);
				// Reversing before BitConverter makes bytes 0–3 read as big-endian on a
				// little-endian host.
				Array.Reverse(array);
				Identifier = BitConverter.ToInt32(array, 0);
				// Indexes past the end are skipped, so a count longer than the data truncates the
				// name. A record shorter than five bytes throws earlier, at BlockCopy or Data[4].
				for (int j = 0; j < record.Data[4]; j++)
				{
					if (5 + j < record.Data.Length)
					{
						name += ((char)record.Data[5 + j]).ToString();
					}
				}
				// pairBytes is assigned only when both pair bytes exist.
				if (5 + record.Data[4] + 1 < record.Data.Length)
				{
					pairBytes = new byte[2]
					{
						record.Data[5 + record.Data[4]],
						record.Data[5 + record.Data[4] + 1]
					};
				}
				if (5 + record.Data[4] + 2 >= record.Data.Length)
				{
					return;
				}
				for (int k = 0; k < record.Data[5 + record.Data[4] + 2]; k++)
				{
					if (5 + record.Data[4] + 2 + 1 + k < record.Data.Length)
					{
						Description = $"{Description}{((char)record.Data[5 + record.Data[4] + 2 + 1 + k])}";
					}
				}
				return;
			}
			throw new NotSupportedException();
		}

		public override byte Kind
		{
			get
			{
				return 12;
			}
		}

		public override byte Version
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// The first matching key wins. An empty format becomes a default key and a null provider a
		/// fresh culture; an unmatched key fills a template from four nested ToString calls.
		/// </summary>
		public override string ToString(string format, IFormatProvider provider)
		{
			if (FormatRules.IsEmpty(format))
			{
				format = App.Chat.AddressCodec.GetText(282880429);
			}
			if (provider == null)
			{
				provider = CultureFactory.Create();
			}
			if (StringMatcher.Match(format, lookup(3439717)))
			{
				return StringJoiner.Join(base.ToString(format, provider), App.Chat.AddressCodec.GetText(1165111515));
			}
			if (StringMatcher.Match(format, lookup(3439722)))
			{
				return App.Chat.AddressCodec.GetText(778831073);
			}
			if (StringMatcher.Match(format, lookup(1405107)))
			{
				return base.ToString(format, provider);
			}
			if (StringMatcher.Match(format, lookup(19771)))
			{
				return TextFormatter.Join(name, App.Chat.AddressCodec.GetText(1655598629), App.Chat.AddressCodec.Format(pairBytes, false));
			}
			if (StringMatcher.Match(format, lookup(19766)))
			{
				return base.ToString(format, provider);
			}
			return ArgFormatter.Format(App.Chat.AddressCodec.GetText(1544608162), new object[] { ToString(App.Chat.AddressCodec.GetText(902043937), provider), ToString(App.Chat.AddressCodec.GetText(619785968), provider), ToString(App.Chat.AddressCodec.GetText(1361177218), provider), ToString(App.Chat.AddressCodec.GetText(638785772), provider) });
		}

		/// <summary>
		/// Passes only when RecordBase.Matches passes (non-zero, equal identifier) and the name
		/// matches primary. A null bytes argument skips the pair check; otherwise pairBytes must
		/// exist and equal bytes element by element, so {0x10,0x21} fails against {0x10,0x20}.
		/// </summary>
		public override bool Matches3(int identifier, string primary, string secondary, byte[] bytes, string other)
		{
			if (!base.Matches(identifier, primary, secondary, bytes, other))
			{
				return false;
			}
			if (!FormatRules.IsEmpty(name) && StringMatcher.Match(name, primary))
			{
				if (bytes != null)
				{
					return pairBytes != null && pairBytes.SequenceEqual(bytes);
				}
				return true;
			}
			return false;
		}

		static BinaryPairRecord()
		{
			Encoding.TypeRegistry.Register(typeof(BinaryPairRecord));
		}
	}
}
