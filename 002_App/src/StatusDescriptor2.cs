using System.Diagnostics;

internal sealed class StatusDescriptor2 : ConfigSnapshot
{
   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
   private ConnectionStatus status = ConnectionStatus.Unknown;
   public StatusDescriptor2(Mode mode, AccessFlags flags, BaudRate baudRate) : base(mode, flags, baudRate, HashAlgorithm.StatusReport)
   {
   }
   public override string ToString()
   {
      // Each optional section is appended only when its value is nonzero, so a clean status prints
      // just the fixed text.
      string text = IvTables2.GetString(676992365);
      bool flag = GetStatusCode() != 0;
      if (flag)
      {
         text = text + IvTables2.GetString(624427813) + ByteFormatter.Format(GetStatusCode());
      }
      // This fixed text is always appended, whether or not a status code was added.
      text += IvTables2.GetString(420696768);
      bool flag2 = GetBufferState() != 0;
      if (flag2)
      {
         text = text + IvTables2.GetString(649051401) + BufferFormatter.Format(GetBufferState());
      }
      bool flag3 = GetFlags() != 0;
      if (flag3)
      {
         text = text + IvTables2.GetString(1781890314) + FlagNames.Format(GetFlags());
      }
      bool flag4 = ExecState != 0;
      if (flag4)
      {
         text = text + IvTables2.GetString(913318309) + ExecFormatter.Format(ExecState);
      }
      string result = text;
      return result;
   }
}
