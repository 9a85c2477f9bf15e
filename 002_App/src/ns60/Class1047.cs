using System;
using System.IO;
using System.Windows.Forms;

namespace ns60
{
	/// <summary>
	/// Saves a file of one of the program's formats: into the folder under a name made from the
	/// VIN and the time, or where the user says when there is no folder or asking is wanted.
	/// </summary>
	internal static class Class1047
	{
		internal static bool SaveFile<T>(ParseResult<T> format, T items, string folder, out string fileName, bool ask)
		{
			fileName = null;
			string name = (items is DeviceList list && list.ilist_0.Count > 0 && !string.IsNullOrEmpty(list.ilist_0[0].GetVin()) ? list.ilist_0[0].GetVin() : "Read") + " " + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".bin";
			string path;
			if (ask || string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
			{
				using (SaveFileDialog dialog = new SaveFileDialog())
				{
					dialog.Filter = "Tune Files (*.bin)|*.bin";
					dialog.FileName = name;
					if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
					{
						dialog.InitialDirectory = folder;
					}
					if (dialog.ShowDialog() != DialogResult.OK)
					{
						return false;
					}
					path = dialog.FileName;
				}
			}
			else
			{
				path = Path.Combine(folder, name);
			}
			if (!format.WriteFile(items, path))
			{
				return false;
			}
			fileName = path;
			return true;
		}
	}
}
