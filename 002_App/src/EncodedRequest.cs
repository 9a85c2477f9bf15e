using System;

sealed class EncodedRequest : ByteSink
{
    private readonly ByteBuffer3 message;
    private readonly Int32 protocolLayer;
    private readonly Byte[] identification;
    private readonly Boolean display;

    public EncodedRequest(ByteBuffer3 message, Int32 protocolLayerNumber, Byte[] identificationBytes, Boolean alwaysDisplay)
    {
        this.message = message;
        protocolLayer = protocolLayerNumber;
        // The identification bytes go through EmptyArrays.gbnh rather than being stored directly.
        identification = EmptyArrays.gbnh(identificationBytes);
        display = alwaysDisplay;
    }
}
