using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace ns50
{
	/// <summary>
	/// The archive of controllers in the program's data folder: for each controller key, when the
	/// program first met it. Read when made; EditorUtilities.SaveArchive writes it back.
	/// </summary>
	internal sealed class ArchiveWriter
	{
		/// <summary>The data folder the archive file lives in.</summary>
		internal readonly string dataFolder;

		internal readonly Dictionary<string, DateTime> dictionary_0 = new Dictionary<string, DateTime>();

		public ArchiveWriter(string folder)
		{
			this.dataFolder = folder;
			string path = this.GetFilePath();
			if (!File.Exists(path))
			{
				return;
			}
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split('\t');
				long ticks;
				if (parts.Length == 2 && long.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out ticks))
				{
					this.dictionary_0[parts[0]] = new DateTime(ticks);
				}
			}
		}

		/// <summary>The archive file.</summary>
		internal string GetFilePath()
		{
			return Path.Combine(this.dataFolder, "Archive.txt");
		}
	}
}
