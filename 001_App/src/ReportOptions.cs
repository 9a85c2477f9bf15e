/*
 * Decodes up to four bytes of flags into a level, a critical bit and two dictionaries that map
 * resolved names to a lib state, then renders them as text. Byte 0 holds the level and the
 * critical bit. Byte 1 holds three primary entries and selects which name set bytes 2 and 3 fill.
 * Byte 2 marks each secondary entry as present, and byte 3 chooses its state. ToString writes a
 * header, then each non-empty dictionary on its own line.
 */
using System;
using System.Collections.Generic;

internal sealed partial class ReportOptions
{
	public ReportOptions(byte[] data)
	{
		// A null array leaves Level at 0, IsCritical false and both dictionaries empty. Shorter
		// arrays stop after the bytes they hold, and a three-byte array skips the secondary fields
		// because those need both byte 2 and byte 3.
		bool flag = data == null;
		if (!flag)
		{
			bool flag2 = data.Length >= 1;
			if (flag2)
			{
				// The low seven bits give the level and the top bit the critical flag, so 133
				// gives level 5 and critical true.
				this.Level = (int)(data[0] & 127);
				this.IsCritical = ((data[0] & 128) > 0);
			}
			bool flag3 = data.Length >= 2;
			if (flag3)
			{
				// Bits 0 to 2 of byte 1 mark each primary entry as present. A present entry takes
				// state 1 when its matching bit 4 to 6 is clear and 0 when it is set. An absent
				// entry records state 2 under a different resolved name. For example, byte 1 = 17
				// gives the first entry state 0 and the other two state 2.
				bool flag4 = (data[1] & 1) > 0;
				if (flag4)
				{
					this.PrimaryFields.Add(Strings2.cddd(1235815099), ((data[1] & 16) == 0) ? ((lib)1) : ((lib)0));
				}
				else
				{
					this.PrimaryFields.Add(Strings2.cddd(552054898), (lib)2);
				}
				bool flag5 = (data[1] & 2) > 0;
				if (flag5)
				{
					this.PrimaryFields.Add(Strings2.cddd(1453109178), ((data[1] & 32) == 0) ? ((lib)1) : ((lib)0));
				}
				else
				{
					this.PrimaryFields.Add(Strings2.cddd(1506188093), (lib)2);
				}
				bool flag6 = (data[1] & 4) > 0;
				if (flag6)
				{
					this.PrimaryFields.Add(Strings2.cddd(1699318515), ((data[1] & 64) == 0) ? ((lib)1) : ((lib)0));
				}
				else
				{
					this.PrimaryFields.Add(Strings2.cddd(490757660), (lib)2);
				}
			}
			bool flag7 = data.Length >= 4;
			if (flag7)
			{
				// Bit 3 of byte 1 chooses the name set. When it is clear, eight entries cover bits
				// 0 to 7 of byte 2; when it is set, six entries cover bits 0, 1, 3, 5, 6 and 7.
				bool flag8 = (data[1] & 8) == 0;
				if (flag8)
				{
					bool flag9 = (data[2] & 1) > 0;
					if (flag9)
					{
						// The primary rule applies with bit n of byte 2 and bit n of byte 3, so
						// byte 2 = 1 and byte 3 = 1 give the first entry state 0 and the other
						// seven state 2.
						this.SecondaryFields.Add(Strings2.cddd(1326468612), ((data[3] & 1) == 0) ? ((lib)1) : ((lib)0));
					}
					else
					{
						this.SecondaryFields.Add(Strings2.cddd(601006896), (lib)2);
					}
					bool flag10 = (data[2] & 2) > 0;
					if (flag10)
					{
						this.SecondaryFields.Add(Strings2.cddd(1244054819), ((data[3] & 2) == 0) ? ((lib)1) : ((lib)0));
					}
					else
					{
						this.SecondaryFields.Add(Strings2.cddd(153412334), (lib)2);
					}
					bool flag11 = (data[2] & 4) > 0;
					if (flag11)
					{
						this.SecondaryFields.Add(Strings2.cddd(100591869), ((data[3] & 4) == 0) ? ((lib)1) : ((lib)0));
					}
					else
					{
						this.SecondaryFields.Add(Strings2.cddd(2057628269), (lib)2);
					}
					bool flag12 = (data[2] & 8) > 0;
					if (flag12)
					{
						this.SecondaryFields.Add(Strings2.cddd(136858102), ((data[3] & 8) == 0) ? ((lib)1) : ((lib)0));
					}
					else
					{
						this.SecondaryFields.Add(Strings2.cddd(1746029500), (lib)2);
					}
					bool flag13 = (data[2] & 16) > 0;
					if (flag13)
					{
						this.SecondaryFields.Add(Strings2.cddd(1295599480), ((data[3] & 16) == 0) ? ((lib)1) : ((lib)0));
					}
					else
					{
						this.SecondaryFields.Add(Strings2.cddd(438424554), (lib)2);
					}
					bool flag14 = (data[2] & 32) > 0;
					if (flag14)
					{
						this.SecondaryFields.Add(Strings2.cddd(969781131), ((data[3] & 32) == 0) ? ((lib)1) : ((lib)0));
					}
					else
					{
						this.SecondaryFields.Add(Strings2.cddd(1874488058), (lib)2);
					}
					bool flag15 = (data[2] & 64) > 0;
					if (flag15)
					{
						this.SecondaryFields.Add(Strings2.cddd(1497981551), ((data[3] & 64) == 0) ? ((lib)1) : ((lib)0));
					}
					else
					{
						this.SecondaryFields.Add(Strings2.cddd(249242815), (lib)2);
					}
					bool flag16 = (data[2] & 128) > 0;
					if (flag16)
					{
						this.SecondaryFields.Add(Strings2.cddd(12235181), ((data[3] & 128) == 0) ? ((lib)1) : ((lib)0));
					}
					else
					{
						this.SecondaryFields.Add(Strings2.cddd(569094380), (lib)2);
					}
				}
				else
				{
					// In this set, bits 2 and 4 of bytes 2 and 3 are ignored.
					bool flag17 = (data[2] & 1) > 0;
					if (flag17)
					{
						this.SecondaryFields.Add(Strings2.cddd(1890053758), ((data[3] & 1) == 0) ? ((lib)1) : ((lib)0));
					}
					else
					{
						this.SecondaryFields.Add(Strings2.cddd(1089004331), (lib)2);
					}
					bool flag18 = (data[2] & 2) > 0;
					if (flag18)
					{
						this.SecondaryFields.Add(Strings2.cddd(557442483), ((data[3] & 2) == 0) ? ((lib)1) : ((lib)0));
					}
					else
					{
						this.SecondaryFields.Add(Strings2.cddd(1335415706), (lib)2);
					}
					bool flag19 = (data[2] & 8) > 0;
					if (flag19)
					{
						this.SecondaryFields.Add(Strings2.cddd(1360573635), ((data[3] & 8) == 0) ? ((lib)1) : ((lib)0));
					}
					else
					{
						this.SecondaryFields.Add(Strings2.cddd(1857403305), (lib)2);
					}
					bool flag20 = (data[2] & 32) > 0;
					if (flag20)
					{
						this.SecondaryFields.Add(Strings2.cddd(675297810), ((data[3] & 32) == 0) ? ((lib)1) : ((lib)0));
					}
					else
					{
						this.SecondaryFields.Add(Strings2.cddd(2071119348), (lib)2);
					}
					bool flag21 = (data[2] & 64) > 0;
					if (flag21)
					{
						this.SecondaryFields.Add(Strings2.cddd(1618549449), ((data[3] & 64) == 0) ? ((lib)1) : ((lib)0));
					}
					else
					{
						this.SecondaryFields.Add(Strings2.cddd(762679126), (lib)2);
					}
					bool flag22 = (data[2] & 128) > 0;
					if (flag22)
					{
						this.SecondaryFields.Add(Strings2.cddd(1969612773), ((data[3] & 128) == 0) ? ((lib)1) : ((lib)0));
						// This return only exits the constructor, which has no work left.
						return;
					}
					this.SecondaryFields.Add(Strings2.cddd(2031664161), (lib)2);
				}
			}
		}
	}

	public override string ToString()
	{
		string a = string.Empty;
		a = a + Strings2.cddd(1069511031) + this.Level.ToString() + Strings2.cddd(1581103179) + this.IsCritical.ToString();
		bool flag = this.PrimaryFields.Count > 0;
		if (flag)
		{
			a += Environment.NewLine;
		}
		bool flag2 = false;
		// flag2 puts a separator before every entry except the first. Each entry appends its key
		// and then a suffix for state 0, 1 or 2; any other lib value gets no suffix.
		foreach (KeyValuePair<string, lib> keyValuePair in this.PrimaryFields)
		{
			bool flag3 = flag2;
			if (flag3)
			{
				a += Strings2.cddd(963509047);
			}
			flag2 = true;
			a += keyValuePair.Key;
			bool flag4 = keyValuePair.Value == 0;
			if (flag4)
			{
				a += Strings2.cddd(512356331);
			}
			bool flag5 = keyValuePair.Value == (lib)1;
			if (flag5)
			{
				a += Strings2.cddd(1962661420);
			}
			bool flag6 = keyValuePair.Value == (lib)2;
			if (flag6)
			{
				a += Strings2.cddd(1681959981);
			}
		}
		bool flag7 = this.SecondaryFields.Count > 0;
		if (flag7)
		{
			a += Environment.NewLine;
		}
		flag2 = false;
		// The second dictionary uses its own separator and suffix strings.
		foreach (KeyValuePair<string, lib> keyValuePair2 in this.SecondaryFields)
		{
			bool flag8 = flag2;
			if (flag8)
			{
				a += Strings2.cddd(68445930);
			}
			flag2 = true;
			a += keyValuePair2.Key;
			bool flag9 = keyValuePair2.Value == 0;
			if (flag9)
			{
				a += Strings2.cddd(1926510221);
			}
			bool flag10 = keyValuePair2.Value == (lib)1;
			if (flag10)
			{
				a += Strings2.cddd(319082322);
			}
			bool flag11 = keyValuePair2.Value == (lib)2;
			if (flag11)
			{
				a += Strings2.cddd(1589281554);
			}
		}
		string result = a;
		return result;
	}

	public readonly int Level;

	public readonly bool IsCritical;

	/// <summary>
	/// The dictionary references are readonly, but their contents can still be changed after
	/// decoding.
	/// </summary>
	public readonly Dictionary<string, lib> PrimaryFields = new Dictionary<string, lib>();

	public readonly Dictionary<string, lib> SecondaryFields = new Dictionary<string, lib>();
}
