/*
 * A string handler keyed by a type-code byte, with four nullable int slots and a resolved flag.
 * The slots start null and the flag starts false, and the constructor sets only the type code
 * after the base has taken the context. Every field except typeCode is hidden from debugger
 * windows.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

internal sealed class TypedSettings : ConditionalHandler<string>
{
    private readonly byte typeCode;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? cachedFirst;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? cachedSecond;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? cachedThird;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? cachedFourth;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool resolved;

    public TypedSettings(Context context, byte typeCode)
        : base(context)
    {
        this.typeCode = typeCode;
    }
}
