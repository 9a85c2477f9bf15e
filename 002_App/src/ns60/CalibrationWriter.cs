using System.Collections.Generic;
using System.IO;
using System.Threading;
using ns19;
using ns46;

namespace ns60
{
	/// <summary>
	/// Fetches a calibration of the catalogue from the licence service into the data folder's
	/// calibrations; nothing is saved when the service refuses.
	/// </summary>
	internal sealed class CalibrationWriter
	{
		private readonly IConnectionSource connection;

		private readonly IConverterHost host;

		public CalibrationWriter(IConnectionSource connection, IConverterHost host)
		{
			this.connection = connection;
			this.host = host;
		}

		internal bool Download(ModuleDescriptor module, ItemKind kind, string note)
		{
			Dictionary<ResponseKey, object> request = new Dictionary<ResponseKey, object>
			{
				{ ResponseKey.const_56, this.connection.imethod_7() },
				{ ResponseKey.const_44, module.GetFileName() }
			};
			ReadResult result = ns6.AppSession.LicenseServer.imethod_0("calibration", request, CancellationToken.None).Result;
			if (this.host != null)
			{
				this.host.AddToLog("Calibration " + module.GetFileName() + ": " + StatusText.GetText(result.method_0()));
			}
			if (result.method_0() != ResultStatus.const_1 || !result.dictionary_0.ContainsKey(ResponseKey.const_39))
			{
				return false;
			}
			string folder = EditorUtilities.CalibrationFolder();
			Directory.CreateDirectory(folder);
			File.WriteAllBytes(Path.Combine(folder, module.GetFileName()), (byte[])result.dictionary_0[ResponseKey.const_39]);
			return true;
		}
	}
}
