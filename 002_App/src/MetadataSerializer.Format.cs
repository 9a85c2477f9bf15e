using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// The metadata blob: the entry count, then per entry its key byte, a type byte (0 text, 1 byte,
/// 2 integer) and the value.
/// </summary>
static partial class MetadataSerializer
{
    public static void Serialize(Dictionary<Key, Object> metadata, Stream output)
    {
        using BinaryWriter writer = new BinaryWriter(output, Encoding.UTF8, true);
        writer.Write(metadata.Count);
        foreach (KeyValuePair<Key, Object> entry in metadata)
        {
            writer.Write((byte)entry.Key);
            switch (entry.Value)
            {
                case string text:
                    writer.Write((byte)0);
                    writer.Write(text);
                    break;
                case byte flag:
                    writer.Write((byte)1);
                    writer.Write(flag);
                    break;
                default:
                    writer.Write((byte)2);
                    writer.Write(Convert.ToInt32(entry.Value));
                    break;
            }
        }
    }

    private static Dictionary<Key, Object> dvhm(MemoryStream input)
    {
        using BinaryReader reader = new BinaryReader(input, Encoding.UTF8, true);
        int count = reader.ReadInt32();
        Dictionary<Key, Object> metadata = new Dictionary<Key, Object>(count);
        for (int i = 0; i < count; i++)
        {
            Key key = (Key)reader.ReadByte();
            byte type = reader.ReadByte();
            metadata[key] = type == 0 ? reader.ReadString() : type == 1 ? (Object)reader.ReadByte() : reader.ReadInt32();
        }
        return metadata;
    }
}
