/// <summary>
/// Tests once, in the static constructor, whether one fixed double's raw 64-bit pattern equals an
/// expected constant.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
internal struct FloatBits
{
    public static bool IsBitPatternMatch;

    /// <summary>
    /// Both fields share offset 0, so writing value and then reading bits reads the same eight
    /// bytes with no numeric conversion.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffset(0)]
    private ulong bits;

    [System.Runtime.InteropServices.FieldOffset(0)]
    private double value;

    static FloatBits()
    {
        FloatBits floatBits = default(FloatBits);
        floatBits.value = 2.584282340946878E+43;
        IsBitPatternMatch = floatBits.bits == 5256416082139472972UL;
    }
}
