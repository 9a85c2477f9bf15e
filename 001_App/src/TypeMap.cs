using System;
using System.Collections.Generic;

#nullable disable
internal sealed class TypeMap : RequestBase2
{
  private static readonly string[] ReservedKeys;
  private static readonly Dictionary<string, ActionItem> TypeByKey;

  /// <summary>
  /// Key lookups are case-insensitive.
  /// </summary>
  static TypeMap()
  {
    TypeMap.ReservedKeys = new string[1]
    {
      RecordTables.drqn(458591877)
    };
    // Several keys share the same type value. Adding a duplicate key would throw when the type is
    // first initialised.
    Dictionary<string, ActionItem> typeByKey = new Dictionary<string, ActionItem>((IEqualityComparer<string>) StringComparer.OrdinalIgnoreCase);
    typeByKey.Add(RecordTables.drqn(1569138537), (ActionItem) ImageType.bqrm);
    typeByKey.Add(RecordTables.drqn(905651482), (ActionItem) ImageType.bqrm);
    typeByKey.Add(RecordTables.drqn(968705097), (ActionItem) SoundType.bklh);
    typeByKey.Add(RecordTables.drqn(776316495), (ActionItem) DisplayMode.yxb);
    typeByKey.Add(RecordTables.drqn(243477251), (ActionItem) ImageType.bqrm);
    typeByKey.Add(RecordTables.drqn(1218261169), (ActionItem) ImageType.bqrm);
    typeByKey.Add(RecordTables.drqn(521037426), (ActionItem) DocumentType.skm);
    typeByKey.Add(RecordTables.drqn(42705138), (ActionItem) DocumentType.skm);
    typeByKey.Add(RecordTables.drqn(824225423), (ActionItem) DocumentType.skm);
    TypeMap.TypeByKey = typeByKey;
  }
}
