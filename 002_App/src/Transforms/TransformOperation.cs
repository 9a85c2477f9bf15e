/*
 * Prepares a descriptor for drawing from a lookup-aware sample of the value source and reports the
 * descriptor's value extent. Draw sets length, element type and range on RangeDescriptor but fills
 * entries through Descriptor. It reads through a MappedSource when the sample's flags call for a
 * lookup.
 */
namespace Transforms
{
    internal sealed partial class TransformOperation : App.Messaging.CellOperation, Rendering.IDrawable
    {
        public TransformOperation(ushort defaultValue) : base(defaultValue, Layouts.CellKind.DataBlob)
        {
            Limit = uint.MaxValue;
        }
        
        public void Draw(App.Messaging.ValueSource tableData, App.Binding.Entry[] dti, bool ooptimizeColumns = false)
        {
            Templates.TransformLayout dt = Utilities.AppHelpers.GetLayout(this, tableData); Lookups.LookupTable cfg = GetOrCreateHandle(tableData);
            App.Pooling.CellExampleData ced = new App.Pooling.CellExampleData(tableData, dt.Format, cfg);
            App.Requests.TypedValue gcm = (App.Requests.TypedValue)RangeDescriptor;
            gcm.Length = ced.Length; gcm.ElementType = Formatting.FlagHelper.GetElementType(ced.Flags);
            // Range and Equal set the interval 1, 0, 1, with only Range keeping the current shape;
            // Gradient takes the sample's low and high. Any other mode throws
            // NotSupportedException before any entries are filled.
            if (ced.Mode == App.Registry.BuildType.Range) gcm.Range = new Ranges.Interval(1.0d, 0.0d, 1.0d, gcm.Range.Shape);
            else if (ced.Mode == App.Registry.BuildType.Gradient) gcm.Range = new Ranges.Interval((double)ced.Low, (double)ced.High, 1.0d, gcm.Range.Shape);
            else if (ced.Mode == App.Registry.BuildType.Equal) gcm.Range = new Ranges.Interval(1.0d, 0.0d, 1.0d);
            else throw new System.NotSupportedException();
            if (Formatting.FlagHelper.UsesLookup(ced.Flags)) tableData = new App.Timers.MappedSource(tableData, cfg);
            Descriptor.FillEntries(tableData, dti, ooptimizeColumns);
        }

        /// <summary>
        /// Throws NotSupportedException unless Descriptor is a TypedValue; otherwise its minimum
        /// and maximum are converted to the given shape.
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
