using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using App.Archives;
using ns15;

namespace ns60
{
	/// <summary>
	/// The tune file. Layout, little-endian, strings as BinaryWriter writes them:
	/// a version byte (1); the creator text; the device count, and per device its hardware
	/// kind, module kind, VIN, serial and OS text, then its segment count and per segment the
	/// address, the length and the bytes; the read info (code, count, module numbers); the
	/// settings count and per setting the key number and the text; the history, as
	/// TimestampedList.WriteEncrypted writes it. Nothing may follow.
	/// </summary>
	internal sealed class ModuleExporter : ParseResult<DeviceList>
	{
		private const byte Version = 1;

		protected override void WriteItems(DeviceList items, Stream stream)
		{
			using (BinaryWriter writer = new BinaryWriter(stream, System.Text.Encoding.UTF8, true))
			{
				writer.Write(Version);
				writer.Write(items.creator ?? string.Empty);
				writer.Write(items.ilist_0.Count);
				foreach (Device device in items.ilist_0)
				{
					writer.Write((int)device.GetItemKind());
					writer.Write((int)device.GetModuleKind());
					writer.Write(device.GetVin() ?? string.Empty);
					writer.Write(device.GetSerial() ?? string.Empty);
					writer.Write(device.GetOperatingSystem() ?? string.Empty);
					writer.Write(device.ilist_0.Count);
					foreach (ModuleEntry entry in device.ilist_0)
					{
						writer.Write(entry.address);
						writer.Write(entry.data.Length);
						writer.Write(entry.data);
					}
				}
				writer.Write(items.readInfo.ushort_0);
				writer.Write(items.readInfo.ilist_0.Count);
				foreach (uint module in items.readInfo.ilist_0)
				{
					writer.Write(module);
				}
				writer.Write(items.settings.Count);
				foreach (KeyValuePair<SettingKey, string> setting in items.settings)
				{
					writer.Write((int)setting.Key);
					writer.Write(setting.Value ?? string.Empty);
				}
				items.timestampedList_0.WriteEncrypted(writer);
			}
		}

		/// <summary>
		/// Reads a tune file's bytes. A short or damaged file gives const_1, an unknown version
		/// const_2; only const_0 comes with a DeviceList.
		/// </summary>
		internal ParseResult<DeviceList>.ParseOutcome method_1(byte[] data)
		{
			if (data == null || data.Length == 0)
			{
				return new ParseOutcome(ParseStatus.const_1, null);
			}
			if (data[0] != Version)
			{
				return new ParseOutcome(ParseStatus.const_2, null);
			}
			try
			{
				using (MemoryStream stream = new MemoryStream(data, 1, data.Length - 1, false))
				{
					using (BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.UTF8))
					{
						DeviceList devices = new DeviceList(reader.ReadString());
						int deviceCount = ReadCount(reader);
						for (int i = 0; i < deviceCount; i++)
						{
							Device device = new Device((ItemKind)reader.ReadInt32(), (ModuleKind)reader.ReadInt32(), reader.ReadString(), reader.ReadString(), reader.ReadString());
							int entryCount = ReadCount(reader);
							for (int j = 0; j < entryCount; j++)
							{
								uint address = reader.ReadUInt32();
								device.ilist_0.Add(new ModuleEntry(address, reader.ReadBytes(ReadCount(reader))));
							}
							devices.ilist_0.Add(device);
						}
						devices.readInfo.ushort_0 = reader.ReadUInt16();
						int moduleCount = ReadCount(reader);
						for (int i = 0; i < moduleCount; i++)
						{
							devices.readInfo.ilist_0.Add(reader.ReadUInt32());
						}
						int settingCount = ReadCount(reader);
						for (int i = 0; i < settingCount; i++)
						{
							devices.settings[(SettingKey)reader.ReadInt32()] = reader.ReadString();
						}
						devices.timestampedList_0 = TimestampedList.smethod_0(reader);
						if (stream.Position != stream.Length)
						{
							return new ParseOutcome(ParseStatus.const_1, null);
						}
						return new ParseOutcome(ParseStatus.const_0, devices);
					}
				}
			}
			catch (InvalidDataException)
			{
				return new ParseOutcome(ParseStatus.const_1, null);
			}
			catch (IOException)
			{
				return new ParseOutcome(ParseStatus.const_1, null);
			}
			catch (FormatException)
			{
				return new ParseOutcome(ParseStatus.const_1, null);
			}
			catch (CryptographicException)
			{
				return new ParseOutcome(ParseStatus.const_1, null);
			}
			catch (ArgumentException)
			{
				// A damaged history can hold a time no DateTime takes.
				return new ParseOutcome(ParseStatus.const_1, null);
			}
		}

		/// <summary>
		/// A count or length, which can't be negative nor larger than what is left of the file.
		/// </summary>
		private static int ReadCount(BinaryReader reader)
		{
			int count = reader.ReadInt32();
			if (count < 0 || count > reader.BaseStream.Length - reader.BaseStream.Position)
			{
				throw new InvalidDataException();
			}
			return count;
		}
	}
}
