/// <summary>
/// Conditional byte handler on context 12352 that keeps one constructor integer, m_AgeMin.
/// </summary>
internal sealed class ByteBlockView2 : ConditionalHandler<byte>
{
    private readonly int m_AgeMin;

    public ByteBlockView2(int m_AgeMin)
        : base((Context)12352)
    {
        this.m_AgeMin = m_AgeMin;
    }
}
