/// <summary>
/// Key material that also stores the position it is given.
/// </summary>
internal sealed class PartialCipher : KeyMaterial14
{
    private int position;
    public PartialCipher(byte[] key, byte[] data, int length, int position) : base(key, data, length)
    {
        this.position = position;
    }
}
