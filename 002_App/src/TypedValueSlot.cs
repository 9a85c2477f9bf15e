/// <summary>
/// Slot that holds a value of the given width and type, byte by default.
/// </summary>
internal sealed class TypedValueSlot : RecordBase3
{
    public ushort Width;

    public System.Type ValueType = typeof(byte);

    public TypedValueSlot() : base(TypeCode.ValueSlot)
    {
    }
}
