using System;
using System.Collections.Generic;

/// <summary>
/// The stored records of the system report (the member is missing from the tree, written from its
/// callers): each record is a line of the report, followed by its own child records.
/// </summary>
internal sealed partial class SystemReportForm
{
  private void AppendRecords(IEnumerable<RecordBase2> records)
  {
    foreach (RecordBase2 record in records)
    {
      richTextBox.Text += record.ToString() + Environment.NewLine;
      AppendRecords(record.Children);
    }
  }
}
