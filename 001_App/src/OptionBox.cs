/*
 * Holds a required leaf box and one required extension box. The extension box goes into one of two
 * slots, chosen by an extension type of 1 or 2.
 */
using System;

#pragma warning disable CS0169, CS1591, CS8618

#nullable disable

internal sealed class OptionBox : ValueEquality
{
    private readonly WrappedBox leaf;
    private readonly WrappedBox primary;
    private readonly WrappedBox secondary;

    public OptionBox(WrappedBox leaf, int extensionType, WrappedBox extData)
    {
        this.leaf = leaf ?? throw new ArgumentNullException(StringResolver2.tec(-1666951069));
        if (extData == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666951058));
        }

        // Exactly one slot is set: type 1 fills primary and type 2 fills secondary. Any other
        // type, such as 3, throws, with the type added to the end of the message.
        if (extensionType == 1)
        {
            primary = extData;
            secondary = null;
        }
        else if (extensionType == 2)
        {
            primary = null;
            secondary = extData;
        }
        else
        {
            throw new ArgumentException(StringResolver2.tec(-1666951047) + extensionType);
        }
    }

    /// <summary>
    /// Public copies of the two accepted extension types.
    /// </summary>
    public static readonly int KindOne = 1;

    public static readonly int KindTwo = 2;
}
