/*
 * Defines a cell operation of the FixedIndex16 cell kind that takes a default value and sets its
 * limit to uint.MaxValue.
 */
namespace Descriptors
{
    internal sealed partial class PlaceholderDescriptor : App.Messaging.CellOperation, Lookups.ILookupOperation
    {
        public PlaceholderDescriptor(ushort defaultValue) : base(defaultValue, Layouts.CellKind.FixedIndex16)
        {
            Limit = uint.MaxValue;
        }
    }
}
