using System.Collections.Generic;
using System.IO;

/// <summary>
/// Records kept on disk per connection id (missing from the tree, written from its caller, the
/// system report). Each record is a text file named by the id in the root folder: its first line
/// is the serial number of the drive it was written on, every further line one child record.
/// </summary>
internal sealed class PersistentCache
{
    public readonly string RootPath;

    public PersistentCache(string rootPath)
    {
        RootPath = rootPath;
    }

    /// <summary>The record of the id, or null when none is stored.</summary>
    public RecordBase2 this[string id]
    {
        get
        {
            string path = Path.Combine(RootPath, id + ".txt");
            if (!File.Exists(path))
            {
                return null;
            }
            string[] lines = File.ReadAllLines(path);
            if (lines.Length == 0)
            {
                return null;
            }
            RecordBase2 record = new RecordBase2(id, lines[0]);
            for (int i = 1; i < lines.Length; i++)
            {
                record.Children.Add(new RecordBase2(lines[i], lines[0]));
            }
            return record;
        }
    }
}
