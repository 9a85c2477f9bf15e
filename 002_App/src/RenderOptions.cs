using System.IO.Compression;
using System.Xml.Serialization;

internal sealed class RenderOptions : OptionsBase6
{
    public RenderOptions()
    {
    }

    public bool Rotate;

    public bool ShowLabels = true;

    /// <summary>
    /// Chart defaults; Elevation is a byte, so it stays within 0 to 255.
    /// </summary>
    public int Depth = 15;

    public int Resolution = 1000;

    public byte Elevation = 105;
}
