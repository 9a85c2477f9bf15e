using System;
using System.IO;
using ns46;
using ns60;

namespace ns6
{
	/// <summary>
	/// What the whole program shares: the data folder, the licences the session holds and the outside parties it talks to.
	/// </summary>
	internal static class AppSession
	{
		/// <summary>
		/// The folder the program keeps its own data in (archive of controllers read, reports).
		/// </summary>
		internal static string DataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Editor");

		/// <summary>
		/// The licences the session holds: none (no interface in this build holds any, and nothing
		/// else adds to them).
		/// </summary>
		internal static LicenseSet class2822_0 = new LicenseSet();

		/// <summary>
		/// The converter host exports go through (here its stand-in, stubs/Outside).
		/// </summary>
		internal static IConverterHost ConverterHost = new Stubs.ConverterHost();

		/// <summary>
		/// The licence web service (here its stand-in, stubs/Outside, which refuses every request).
		/// </summary>
		internal static ns19.ILicenseServer LicenseServer = new Stubs.LicenseServer();

		/// <summary>
		/// The link to the vehicle interface (here over its stand-in, stubs/Outside).
		/// </summary>
		internal static ConnectionWrapper VehicleConnection = new ConnectionWrapper(new Stubs.VehicleInterface());
	}
}
