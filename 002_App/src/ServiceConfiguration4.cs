/// <summary>
/// Sets up profile 66 with session options at baud rate 500000 and a default sink, a tagged id,
/// markers, and the OR of gann() and ganq().
/// </summary>
sealed class ServiceConfiguration4 : RecordBase
{
    public ServiceConfiguration4()
    : base((ProfileId)66)
    {
        bfzz((ClientDescriptor)new SessionOptions2((Mode)1, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)29, (PaddingMode2)2, (IEventSink)new DefaultSink()));
        bfzz(new TaggedId(17, (Category)10));
        bfzz((Marker)1);
        bgaa((Marker)3);
        bgac(gann() | ganq());
    }
}
