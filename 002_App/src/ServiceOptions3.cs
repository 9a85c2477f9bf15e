using System.Net.Sockets;
using System.Xml.Serialization;

internal sealed partial class ServiceOptions3 : OptionsBase4
{
    public ServiceOptions3()
    {
    }

    public Item Target;

    /// <summary>
    /// Default timeout of 10000, in the same unit the consumer applies.
    /// </summary>
    public int Timeout = 10000;

    public ProcessingMode Processing = default;
}
