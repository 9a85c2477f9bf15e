/*
 * Prepares a matrix descriptor for drawing from a value source and reports the descriptor's value
 * extent. Draw copies the layout's format and the sample's column count and length into the
 * descriptor, which it casts to MatrixDescriptor. It then fills the entries.
 */
namespace Nodes
{
    internal sealed partial class TransformedNode : App.Messaging.CellOperation, Rendering.IDrawable
    {
        public TransformedNode(ushort defaultValue) : base(defaultValue, Layouts.CellKind.RawByte)
        {
            Limit = uint.MaxValue;
        }
        
        public void Draw(App.Messaging.ValueSource tableData, App.Binding.Entry[] dti, bool ooptimizeColumns = false)
        {
            Formatting.NodeLayout spq = Utilities.AppHelpers.GetLayout(this, tableData); Descriptor.Format = spq.Format;
            App.Memory.SampleData ced = new App.Memory.SampleData(tableData, spq.Width);
            ((App.Sessions.MatrixDescriptor)Descriptor).Columns = ced.Columns; ((App.Sessions.MatrixDescriptor)Descriptor).Length = ced.Length;
            // When the sample mode equals 85, the fill reads through a MappedSource built over the
            // table from GetOrCreateHandle.
            if (ced.Mode == 85) tableData = new App.Timers.MappedSource(tableData, GetOrCreateHandle(tableData));
            Descriptor.FillEntries(tableData, dti, ooptimizeColumns);
        }

        /// <summary>
        /// Throws NotSupportedException unless the descriptor is a TypedValue; otherwise both its
        /// minimum and maximum are converted to the requested shape.
        /// </summary>
        public App.Binding.Bounds GetExtent(App.Collections.Shape shape)
        {
            if (Descriptor is App.Requests.TypedValue typed)
            {
                App.Pooling.ValueResult minimum = typed.Minimum(); double low = minimum.ConvertTo(shape);
                App.Pooling.ValueResult maximum = typed.Maximum();
                return new App.Binding.Bounds(low, maximum.ConvertTo(shape));
            }
            else
                throw new System.NotSupportedException();
        }

    }
}
