/*
 * Builds, once, a case-insensitive map from keys obtained through RecordTables.drqn to AxisInfo
 * values taken from ImageType, SoundType, DisplayMode and DocumentType. ReservedKeys holds one
 * further key from the same lookup.
 */
using System;
using System.Collections.Generic;

#nullable disable
internal sealed class TypeMap : RequestBase2
{
  private static readonly string[] ReservedKeys;
  private static readonly Dictionary<string, AxisInfo> TypeByKey;

  static TypeMap()
  {
    TypeMap.ReservedKeys = new string[1]
    {
      RecordTables.drqn(458591877)
    };
    // With OrdinalIgnoreCase, lookups ignore letter case. Add throws if two keys are equal under
    // that comparer, which would make type initialization fail.
    Dictionary<string, AxisInfo> typeByKey = new Dictionary<string, AxisInfo>((IEqualityComparer<string>) StringComparer.OrdinalIgnoreCase);
    // Several keys share one value: four map to ImageType.bqrm and three to DocumentType.skm.
    typeByKey.Add(RecordTables.drqn(1569138537), (AxisInfo) ImageType.bqrm);
    typeByKey.Add(RecordTables.drqn(905651482), (AxisInfo) ImageType.bqrm);
    typeByKey.Add(RecordTables.drqn(968705097), (AxisInfo) SoundType.bklh);
    typeByKey.Add(RecordTables.drqn(776316495), (AxisInfo) DisplayMode.yxb);
    typeByKey.Add(RecordTables.drqn(243477251), (AxisInfo) ImageType.bqrm);
    typeByKey.Add(RecordTables.drqn(1218261169), (AxisInfo) ImageType.bqrm);
    typeByKey.Add(RecordTables.drqn(521037426), (AxisInfo) DocumentType.skm);
    typeByKey.Add(RecordTables.drqn(42705138), (AxisInfo) DocumentType.skm);
    typeByKey.Add(RecordTables.drqn(824225423), (AxisInfo) DocumentType.skm);
    TypeMap.TypeByKey = typeByKey;
  }
}
