/// <summary>
/// Stores the result of CodeTable.Lookup for a method name as a nullable int.
/// </summary>
internal struct NullableCode
{
    private int? value;
    public NullableCode(string meth)
    {
        value = CodeTable.Lookup(meth);
    }
}
