/*
 * Adapts a BlockTransformBase2 into a channel of IWriter by wrapping it in a ForwardingStream2
 * that is created once in the constructor.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;


#nullable disable
internal sealed class ChannelAdapter : ChannelBase3<IWriter>
{
    private readonly ForwardingStream2 stream;

    public ChannelAdapter(BlockTransformBase2 telemetry)
    {
        stream = new ForwardingStream2(telemetry);
    }
}
