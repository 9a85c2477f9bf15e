/// <summary>A decimal prefix of a unit, as the power of ten it stands for (missing from the tree, written from its
/// callers; the 001 part named it CodeValue).</summary>
internal enum Code
{
    Micro = -6,
    Milli = -3,
    Centi = -2,
    Kilo = 3,
    Mega = 6,
}
