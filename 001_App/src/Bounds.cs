/// <summary>
/// An immutable pair of integer limits that only the private constructor can set.
/// </summary>
internal sealed class Bounds
{
    private readonly int lower;

    private readonly int upper;

    private Bounds(int a, int b)
    {
        lower = a;
        upper = b;
    }
}
