using System;
using System.Collections.Generic;

namespace ns35
{
	internal sealed partial class Form18
	{
		/// <summary>
		/// Writes one value of the row and shows it. With record set the old value goes onto the
		/// undo stack as a group of its own; previous is the value recorded (NaN: the value
		/// before the write).
		/// </summary>
		internal void WriteValue(int index, double value, bool record, double previous)
		{
			if (record)
			{
				double old = double.IsNaN(previous) ? this.currentValues[index] : previous;
				this.undoStack.Add(Tuple.Create(DateTime.Now, new List<UndoEntry> { new UndoEntry(index, old) }));
				this.undoButton.Enabled = true;
			}
			this.currentValues[index] = value;
			ns60.EditorUtilities.FillSeriesGrid(this);
		}
	}
}
