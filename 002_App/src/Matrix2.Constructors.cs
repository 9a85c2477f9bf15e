/// <summary>Matrix2's constructors (missing from the tree, written from their callers): those of its base.</summary>
internal sealed partial class Matrix2<T0, T1>
{
    public Matrix2(int rowCount, int columnCount)
        : base(rowCount, columnCount)
    {
    }

    public Matrix2(Quantity[,] cells)
        : base(cells)
    {
    }
}
