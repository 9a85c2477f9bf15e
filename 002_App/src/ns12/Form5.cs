using ns11;
using ns27;
using ns60;
using ns64;

namespace ns12
{
	/// <summary>
	/// The export dialog: the translation dialog run on the open tune, through the session's
	/// converter host.
	/// </summary>
	internal sealed class Form5 : Form4
	{
		public Form5(DeviceList tune, string path, ExportMode.FileFormat targetFormat, ConvertOptions options) : base(tune, path, targetFormat, options, ns6.AppSession.ConverterHost)
		{
		}
	}
}
