/// <summary>
/// A ByteSink subclass with three fixed presets, each holding a name, a code, two lengths, a
/// degree, two counts and a security bit level. The private constructor copies these values and
/// derives a BufferLayout from all of them except name and securityBits. Because the constructor is
/// private, new sets can only be declared inside this class.
/// </summary>
internal sealed class ParameterSet5 : ByteSink
{
    /// <summary>
    /// Small, Medium and Large share degree 256 and counts 5 and 3, while code, both lengths and
    /// securityBits (128, 192 and 256) grow together.
    /// </summary>
    public static ParameterSet5 Small = new ParameterSet5(
        StringCache.LookupString(-1644939557), 12323, 142, 134, 256, 5, 3, 128);

    public static ParameterSet5 Medium = new ParameterSet5(
        StringCache.LookupString(-1644939575), 24659, 206, 199, 256, 5, 3, 192);

    public static ParameterSet5 Large = new ParameterSet5(
        StringCache.LookupString(-1644939521), 40973, 274, 264, 256, 5, 3, 256);

    private readonly string name;

    private readonly int code;

    private readonly int firstLength;

    private readonly int secondLength;

    private readonly int degree;

    private readonly int firstCount;

    private readonly int secondCount;

    private readonly int securityBits;

    private readonly BufferLayout layout;

    private ParameterSet5(string name, int code, int firstLength, int secondLength, int degree, int firstCount, int secondCount, int securityBits)
    {
        this.name = name;
        this.code = code;
        this.firstLength = firstLength;
        this.secondLength = secondLength;
        this.degree = degree;
        this.firstCount = firstCount;
        this.secondCount = secondCount;
        this.securityBits = securityBits;
        // The layout is built once per preset, during static initialization, in the order the
        // presets are declared.
        layout = new BufferLayout(code, firstLength, secondLength, degree, firstCount, secondCount);
    }
}
