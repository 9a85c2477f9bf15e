/// <summary>
/// HeaderBase subclass that stores a public Low and High byte pair.
/// </summary>
internal sealed class LevelRange :
    HeaderBase
{
    public byte Low;
    public byte High;
}
