/*
 * Holds a list of value results under the PointList kind. After the base data it writes a ushort
 * count, then the unit code of the first item, then each item's value.
 */
using System.IO;

namespace Lists
{
    internal sealed class PointListDescriptor : App.Documents.ListDescriptor<App.Pooling.ValueResult>
    {
        public PointListDescriptor() : base(App.Queues.Kind.PointList)
        {
        }

        internal override void Serialize(BinaryWriter i)
        {
            base.Serialize(i);
            if (Items.Count > ushort.MaxValue) throw new System.ArgumentException();
            i.Write((ushort)(Items.Count));
            // An empty list writes only the zero count and no unit byte.
            if (Items.Count > 0)
            {
                i.Write((byte)Items[0].GetUnit().GetCode()); for (int j = 0; j < Items.Count; j++) i.Write(Items[j].GetValue());
            }
        }
    }
}
