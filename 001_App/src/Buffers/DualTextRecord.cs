/*
 * Parses a version-1 raw record into a big-endian identifier and three count-prefixed single-byte
 * strings: primary name, secondary name and Title. ToString either joins the two names or defers
 * to PacketBase, depending on the format key. The static constructor registers the type with
 * Encoding.TypeRegistry.
 */
using System;

namespace Buffers
{
	internal sealed partial class DualTextRecord : App.Messages.PacketBase
	{
		/// <summary>
		/// Each string is a count byte followed by that many bytes, each cast to a char. Example:
		/// {0,0,0,7, 1,'a', 2,'b','c', 1,'t'} gives Identifier 7, primary "a", secondary "bc" and
		/// Title "t".
		/// </summary>
		public DualTextRecord(App.Expressions.RawRecord record) : base(record)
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
						primaryName += ((char)record.Data[5 + j]).ToString();
					}
				}
				if (5 + record.Data[4] < record.Data.Length)
				{
					// The secondary count sits at 5+n1, directly after the primary name bytes, and
					// its characters start one byte later.
					for (int k = 0; k < record.Data[5 + record.Data[4]]; k++)
					{
						if (5 + record.Data[4] + 1 + k < record.Data.Length)
						{
							secondaryName += ((char)record.Data[5 + record.Data[4] + 1 + k]).ToString();
						}
					}
				}
				// Returns early when either the secondary count byte or the Title count byte at
				// 6+n1+n2 lies past the end. Both must exist before Title is read, since the Title
				// offset depends on the secondary count.
				if (5 + record.Data[4] >= record.Data.Length || 5 + record.Data[4] + 1 + record.Data[5 + record.Data[4]] >= record.Data.Length)
				{
					return;
				}
				for (int l = 0; l < record.Data[5 + record.Data[4] + 1 + record.Data[5 + record.Data[4]]]; l++)
				{
					if (5 + record.Data[4] + 1 + record.Data[5 + record.Data[4]] + 1 + l < record.Data.Length)
					{
						Title = $"{Title}{((char)record.Data[5 + record.Data[4] + 1 + record.Data[5 + record.Data[4]] + 1 + l])}";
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
		/// Keys are tested in order and the first match wins. A key matching none of them builds a
		/// template from four nested ToString calls with other keys.
		/// </summary>
		public override string ToString(string format, IFormatProvider provider)
		{
			if (FormatRules.IsEmpty(format))
			{
				format = App.Chat.AddressCodec.GetText(394276226);
			}
			if (provider == null)
			{
				provider = CultureFactory.Create();
			}
			if (StringMatcher.Match(format, lookup(3439722)))
			{
				return StringJoiner.Join(base.ToString(format, provider), App.Chat.AddressCodec.GetText(414870655));
			}
			if (StringMatcher.Match(format, lookup(3439727)))
			{
				return App.Chat.AddressCodec.GetText(1302912437);
			}
			if (StringMatcher.Match(format, lookup(1405112)))
			{
				return base.ToString(format, provider);
			}
			if (StringMatcher.Match(format, lookup(19776)))
			{
				return TextFormatter.Join(primaryName, App.Chat.AddressCodec.GetText(1326754341), secondaryName);
			}
			if (StringMatcher.Match(format, lookup(19771)))
			{
				return base.ToString(format, provider);
			}
			return ArgFormatter.Format(App.Chat.AddressCodec.GetText(65763781), new object[] { ToString(App.Chat.AddressCodec.GetText(1885860324), provider), ToString(App.Chat.AddressCodec.GetText(1068661858), provider), ToString(App.Chat.AddressCodec.GetText(1851439623), provider), ToString(App.Chat.AddressCodec.GetText(1238483234), provider) });
		}

		static DualTextRecord()
		{
			Encoding.TypeRegistry.Register(typeof(DualTextRecord));
		}
	}
}
