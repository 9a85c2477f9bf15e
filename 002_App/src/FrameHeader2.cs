/// <summary>
/// Handler with code 34, 1000 retries and a delay of 200, plus a sequence number and two optional
/// bytes.
/// </summary>
sealed class FrameHeader2 : StatefulHandler<byte[]>
{
    public ushort Sequence2;
    public System.Nullable<byte> FirstByte;
    public System.Nullable<byte> SecondByte;

    public FrameHeader2() : base(34)
    {
        SetRetryCount(1000);

        SetDelay(200);
    }
}
