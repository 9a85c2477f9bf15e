/*
 * Kind-11 record with the same version-1 layout as ShortTextRecord: a big-endian identifier, a
 * count-prefixed name and a count-prefixed description. ToString renders the name or defers to
 * RecordBase, depending on the format key. Matches4 checks the identifier plus the name against
 * the primary search value. The static constructor registers the type with Encoding.TypeRegistry.
 */
using System;

namespace Tags
{
	internal sealed partial class LongTextRecord : Compression.RecordBase
	{
		/// <summary>
		/// Each byte becomes one char, so only U+0000–U+00FF can appear. Count bytes larger than
		/// the remaining data just truncate the string, while a record shorter than five bytes
		/// throws.
		/// </summary>
		internal LongTextRecord(App.Expressions.RawRecord record) : base(record)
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
				// No description count byte means the record ends after the name, so this parse
				// leaves Description unset.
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

		public override byte Kind
		{
			get
			{
				return 11;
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
		/// The first matching key wins. Other keys fall through to a template built from four
		/// nested ToString calls.
		/// </summary>
		public override string ToString(string format, IFormatProvider provider)
		{
			if (FormatRules.IsEmpty(format))
			{
				format = App.Chat.AddressCodec.GetText(502718544);
			}
			if (provider == null)
			{
				provider = CultureFactory.Create();
			}
			if (StringMatcher.Match(format, lookup(3439714)))
			{
				return StringJoiner.Join(base.ToString(format, provider), App.Chat.AddressCodec.GetText(758879892));
			}
			if (StringMatcher.Match(format, lookup(3439719)))
			{
				return App.Chat.AddressCodec.GetText(1830578288);
			}
			if (StringMatcher.Match(format, lookup(1405104)))
			{
				return base.ToString(format, provider);
			}
			if (StringMatcher.Match(format, lookup(19768)))
			{
				return name;
			}
			if (StringMatcher.Match(format, lookup(19763)))
			{
				return base.ToString(format, provider);
			}
			return ArgFormatter.Format(App.Chat.AddressCodec.GetText(896855346), new object[] { ToString(App.Chat.AddressCodec.GetText(447084039), provider), ToString(App.Chat.AddressCodec.GetText(1221057543), provider), ToString(App.Chat.AddressCodec.GetText(1022201762), provider), ToString(App.Chat.AddressCodec.GetText(471895649), provider) });
		}

		/// <summary>
		/// An empty name never matches, even when the identifier does.
		/// </summary>
		public override bool Matches4(int identifier, string primary, string secondary, byte[] bytes, string other)
		{
			if (!base.Matches(identifier, primary, secondary, bytes, other))
			{
				return false;
			}
			if (FormatRules.IsEmpty(name))
			{
				return false;
			}
			return StringMatcher.Match(name, primary);
		}

		static LongTextRecord()
		{
			Encoding.TypeRegistry.Register(typeof(LongTextRecord));
		}
	}
}
