using System.Collections.Generic;
using System.IO;
using App.Archives;
using ns36;

namespace App.Tags
{
	/// <summary>
	/// A .dat file of archived logs. Each record is its kind (an int, RecordKind) followed by the
	/// record as it writes itself; the file ends after the last record.
	/// </summary>
	internal sealed class LogFile
	{
		private readonly string path;

		internal readonly List<TimestampedList> archives = new List<TimestampedList>();

		public LogFile(string path)
		{
			this.path = path;
		}

		/// <summary>
		/// Reads the archives of the file and keeps them; a record of another kind ends the read.
		/// </summary>
		public IList<TimestampedList> ReadEntries()
		{
			this.archives.Clear();
			using (BinaryReader reader = new BinaryReader(File.OpenRead(this.path)))
			{
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					if ((RecordKind)reader.ReadInt32() != RecordKind.const_3)
					{
						break;
					}
					this.archives.Add(TimestampedList.smethod_0(reader));
				}
			}
			return this.archives;
		}

		/// <summary>
		/// Writes the archives kept (read or added) to the file, replacing what it held.
		/// </summary>
		public void Save()
		{
			using (BinaryWriter writer = new BinaryWriter(File.Create(this.path)))
			{
				foreach (TimestampedList archive in this.archives)
				{
					writer.Write((int)archive.Kind());
					archive.WriteEncrypted(writer);
				}
			}
		}
	}
}
