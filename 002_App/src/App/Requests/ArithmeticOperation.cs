/*
 * Reads one numeric cell from a value source and can combine it with a second operand. It also
 * prepares the descriptor for drawing and reports its value extent. Evaluate and Draw both resolve
 * the layout first. When the layout or sample flags call for a lookup, they wrap the source in a
 * MappedSource over a table that GetOrCreateHandle builds once and caches. Serialize and
 * Deserialize must stay mirrored: the base data, then one kind byte, then the descriptor's own
 * data.
 */
using System;
using System.IO;

namespace App.Requests
{
    internal sealed partial class ArithmeticOperation : App.Messaging.CellOperation, Lookups.ILookupOperation
    {
        public ArithmeticOperation(ushort defaultValue) : base(defaultValue, Layouts.CellKind.FixedIndex)
        {
            Limit = uint.MaxValue;
        }

        /// <summary>
        /// Builds the lookup table only when none exists or when Source's hash code differs from
        /// the one stored at the last build; otherwise it returns the same instance, so Evaluate
        /// and Draw share it. The table size is Source's converted value cast to ushort.
        /// </summary>
        internal Lookups.LookupTable GetOrCreateHandle(App.Messaging.ValueSource tableData)
        {
            if (cachedTable == null || cachedHash != Source.GetHashCode()) {
                App.Pooling.ValueResult size = Source.Convert(tableData);
                cachedTable = new Lookups.LookupTable((ushort)size.GetValue()); cachedHash = Source.GetHashCode();
            }
            return cachedTable;
        }

        public override App.Pooling.ValueResult Evaluate(App.Messaging.ValueSource tableData, int field, int entry)
        {
            if (tableData == null) throw new ArgumentNullException();
            // With SingleIndex set, field replaces entry, so the address depends on field alone.
            if (SingleIndex) entry = field;
            Primitives.ArithmeticLayout layout = Utilities.AppHelpers.GetLayout(this, tableData);
            uint address = Utilities.AppHelpers.GetAddress(this, entry, layout);
            // The address is computed before the source is wrapped, so it comes from the raw
            // layout; only the reads below go through the mapped source.
            if (Formatting.FlagHelper.UsesLookup(layout.Flags)) { Lookups.LookupTable cfg = GetOrCreateHandle(tableData); tableData = new App.Timers.MappedSource(tableData, cfg); }
            App.Pooling.ValueResult returnValue;
            // Float storage reads a float and widens it to double. Every other storage type reads
            // an integer of the element size, signed only for sbyte, short and int.
            if (StorageType == typeof(float)) returnValue = Factory.Create((double)tableData.ReadFloat((long)address));
            else { bool signed = (StorageType == typeof(sbyte) || StorageType == typeof(short) || StorageType == typeof(int)); returnValue = Factory.Create(tableData.ReadInteger((long)address, Utilities.AppHelpers.GetElementSize(this), signed)); }
            // The operand is converted from the possibly wrapped source, and the result keeps the
            // cell value's unit; e.g. a cell of 10 with Subtract and an operand of 3 gives 7. If
            // no mode matches, the cell value is returned unchanged.
            if (Operand != null) { App.Pooling.ValueResult ti = Operand.Convert(tableData); if (Combination == CombineMode.Add) { returnValue = new App.Pooling.ValueResult(returnValue.GetValue() + ti.GetValue(), returnValue.GetUnit()); }
                    if (Combination == CombineMode.Subtract) { returnValue = new App.Pooling.ValueResult(returnValue.GetValue() - ti.GetValue(), returnValue.GetUnit()); }
                    if (Combination == CombineMode.Multiply) { returnValue = new App.Pooling.ValueResult(returnValue.GetValue() * ti.GetValue(), returnValue.GetUnit()); }
                    if (Combination == CombineMode.Divide) { returnValue = new App.Pooling.ValueResult(returnValue.GetValue() / ti.GetValue(), returnValue.GetUnit()); } }
            return returnValue;
        }

        public void Draw(App.Messaging.ValueSource tableData, App.Binding.Entry[] dti, bool optimizeColumns = false)
        {
            Primitives.ArithmeticLayout dt = Utilities.AppHelpers.GetLayout(this, tableData); Lookups.LookupTable cfg = GetOrCreateHandle(tableData);
            App.Pooling.CellExampleData ced = new App.Pooling.CellExampleData(tableData, dt.Format, cfg);
            TypedValue gcm = (TypedValue)Descriptor;
            gcm.Length = ced.Length; gcm.ElementType = Formatting.FlagHelper.GetElementType(ced.Flags);
            // Range and Equal both use the interval 1, 0, 1, but only Range keeps the current
            // shape; Gradient takes the sample's low and high, and any other mode throws.
            if (ced.Mode == App.Registry.BuildType.Range) gcm.Range = new Ranges.Interval(1.0d, 0.0d, 1.0d, gcm.Range.Shape);
            else if (ced.Mode == App.Registry.BuildType.Gradient) gcm.Range = new Ranges.Interval((double)ced.Low, (double)ced.High, 1.0d, gcm.Range.Shape);
            else if (ced.Mode == App.Registry.BuildType.Equal) gcm.Range = new Ranges.Interval(1.0d, 0.0d, 1.0d);
            else throw new NotSupportedException();
            if (Formatting.FlagHelper.UsesLookup(ced.Flags)) tableData = new App.Timers.MappedSource(tableData, cfg);
            Descriptor.FillEntries(tableData, dti, optimizeColumns);
        }

        public App.Binding.Bounds GetExtent(App.Collections.Shape shape)
        {
            if (Descriptor is TypedValue typed)
            {
                App.Pooling.ValueResult minimum = typed.Minimum; double low = minimum.ConvertTo(shape);
                App.Pooling.ValueResult maximum = typed.Maximum;
                return new App.Binding.Bounds(low, maximum.ConvertTo(shape));
            }
            else
                throw new NotSupportedException();
        }

        public override bool IsWithinBounds(App.Messaging.ValueSource tableData, uint field, uint entry)
        {
            Primitives.ArithmeticLayout layout = Utilities.AppHelpers.GetLayout(this, tableData);
            // Returns false when the layout starts above entry. Otherwise field is accepted up to
            // the last byte of the last element; e.g. a last-element address of 100 with 4-byte
            // elements allows fields up to 103.
            if (layout.StartAddress > entry) return false;
            return field <= (uint)(Utilities.AppHelpers.GetAddress(this, (int)layout.LastIndex, layout) + Utilities.AppHelpers.GetElementSize(this) - 1);
        }

        internal override void Serialize(BinaryWriter i)
        {
            // Missing storage and element types default to float before anything is written, so a
            // numeric descriptor is written with an element type.
            if (StorageType == null) StorageType = typeof(float);
            if (Descriptor.Kind == App.Queues.Kind.Numeric && ((TypedValue)Descriptor).ElementType == null) ((TypedValue)Descriptor).ElementType = typeof(float);
            base.Serialize(i); i.Write((byte)Descriptor.Kind);
            Descriptor.Serialize(i);
        }

        internal override void Deserialize(BinaryReader i, byte format)
        {
            // Reads in the order Serialize writes: the kind byte chooses which descriptor
            // DescriptorFactory creates before that descriptor reads its own data.
            base.Deserialize(i, format); byte cfg = i.ReadByte();
            Descriptor = Values.DescriptorFactory.Create((App.Queues.Kind)cfg);
            Descriptor.Deserialize(i, format);
        }
    }
}
