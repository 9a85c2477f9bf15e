// utility static methods for windows platform

// use directives
using System.Management;
using System.Runtime.InteropServices;
using System.Text;


#pragma warning disable CA1416

// static class windows
internal static class SystemInfo
{

	// execution state enumaration
	public enum ExecutionState : uint
	{
		// public constants
		System_Required = 0x00000001,
		Display_Required = 0x00000002,
		Continuous = 0x80000000
	}


	// methods

	// dll import for SetThreadExecutionState to prevent system idle
	[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
	public static extern ExecutionState SetThreadExecutionState(ExecutionState flags);

	// dll import to get disk volume information
	[DllImport("kernel32.dll")]
	static extern long GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, uint volumeNameSize, ref uint volumeSerialNumber, ref uint maximumComponentLength, ref uint fileSystemFlags, StringBuilder fileSystemNameBuffer, uint fileSystemNameSize);

	// get OS version
	public static System.OperatingSystem GetTrueOSVersion() {

		// get standard OS version
		System.OperatingSystem version = System.Environment.OSVersion;

		// check platform
		if ((version.Platform == System.PlatformID.Win32NT) && (version.Version.Major == 6) && (version.Version.Minor == 2)) {

            // microsoft may have switched over to version 10, but maintained original version 6.2.9200 in OSVersion
            // so check registry for actual version and if greater the 6.2, set OS version to 10

            // open the registry
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(StringTable4.cled(1955050466));

			// check key
			if (key != null) {
				// Each registry read has its own try block, so a missing or wrongly typed product
				// name value still lets the major and minor version check run.
				try {
                    // store the product name
                    string productName = (string)key.GetValue(StringTable4.cled(7011163));

                    // check product name
                    if (productName == StringTable4.cled(2119769097)) {

                        // assume actual version greater than 6.2...
                        // set version to 6.3 so displayed as Windows 8.1 or greater
                        version = new System.OperatingSystem(version.Platform, new System.Version(6, 3));
                    }
                }
                catch { }

                // check for current version reported as 10.x
                try {
					// The cast to int throws if the value is missing or is not a DWORD; the empty
					// catch then keeps whatever version was set so far.
					int major = (int)key.GetValue(StringTable4.cled(1522939723));
					int minor = (int)key.GetValue(StringTable4.cled(1516540693));
					// Only a major of 10 or higher replaces the 6.2 version, so the 6.3 fallback
					// from the product name check survives when these values are absent.
					if (major >= 10) {
						int build;
						// A build value that fails to parse leaves build at 0, which later names
						// the system from the below-22000 branch.
						try { int.TryParse((string)key.GetValue(StringTable4.cled(1293297612)), out build); }
						catch { build = 0; }

						// actual version is 10 or greater
						// set version to actual version
						version = new System.OperatingSystem(version.Platform, new System.Version(major, minor, build));
					}
				}
				catch { }

				// close the registry
				key.Close();
			}
		}

		// return the OS version
		return version;
	}

	// get OS version string
	public static string GetWindowsName() {

		// get the OS version
		System.OperatingSystem version = GetTrueOSVersion();
		// Every branch of the switch assigns name, and each unknown version falls back to
		// version.ToString().
		string name;

		// check the platform
		// 
		// from .NET documentation:
		//
		// The following table shows the return values for Windows NT 4.0 and later operating systems.
		// Note that the return value for Windows NT 4.0 depends on the installed version of the
		// Internet Explorer. For more information about the differences between these versions and
		// which Internet Explorer version is required for each platform ID and version ID combination,
		// see the Operating System Version article in the Visual Studio Developer Center.
		//
		// Operating System             Platform Id	Version Number
		//
		// Windows NT 3.51 [1]				2		3.51
		// Windows NT 4.0 [1]				2		4.0
		// Windows 95						1		4.0
		// Windows 98						1		4.1
		// Windows Me						1		4.90
		// Windows 2000                     2       5.0
		// Windows XP                       2       5.1
		// Windows Server 2003              2       5.2
		// Windows Vista                    2       6.0
		// Windows Server 2008              2       6.0
		// Windows 7                        2       6.1
		// Windows Server 2008 R2           2       6.1
		// Windows 8                        2       6.2
		// Windows Server 2012              2       6.2
        // Windows 8.1                      2       6.3
        // Windows Server 2012 R2           2       6.3
        // Windows 10                       2       10.0
        // Windows Server 2016              2       10.0   
        switch (version.Platform) {

			// Win32S
			case System.PlatformID.Win32S:
				// The Win32S, Win9x and WinCE names append ServicePack, which may be empty.
				name = StringTable4.cled(292121148) + version.ServicePack;
				break;

            // Win32 - Win9x
            case System.PlatformID.Win32Windows:
				switch (version.Version.Minor) {

					// Windows 95
					case 0:
						name = StringTable4.cled(170674777) + version.ServicePack;
						break;

					// Windows 98
					case 10:
						// On the Win9x platform a minor of 10 covers two releases, told apart only
						// by the revision number 2222.
						if (version.Version.Revision == 2222)
							name = StringTable4.cled(397980826) + version.ServicePack;
						else
							name = StringTable4.cled(169486371) + version.ServicePack;
						break;

					// Windows Me
					case 90:
						name = StringTable4.cled(733082349) + version.ServicePack;
						break;

					// other
					default:
						name = version.ToString();
						break;
				}
				break;

            // Win32 - WinNT
            case System.PlatformID.Win32NT:
				switch (version.Version.Major) {

					// Windows NT 3
					case 3:
						name = StringTable4.cled(1818020931) + version.ServicePack;
						break;

					// Windows NT 4
					case 4:
						name = StringTable4.cled(606449492) + version.ServicePack;
						break;

					// Windows 5
					case 5:
						switch (version.Version.Minor) {

							// Windows 2000
							case 0:
								name = StringTable4.cled(903472542) + version.ServicePack;
								break;

							// Windows XP
							case 1:
								name = StringTable4.cled(1059939132) + version.ServicePack;
								break;

							// Windows Server 2003
							case 2:
								name = StringTable4.cled(1063680830) + version.ServicePack;
								break;

							// other
							default:
								name = version.ToString();
								break;
						}
						break;

					// Windows 6
					case 6:
						switch (version.Version.Minor) {

							// Windows Vista
							case 0:
								name = StringTable4.cled(1844273886) + version.ServicePack;
								break;

							// Windows 7
							case 1:
								name = StringTable4.cled(1306364462) + version.ServicePack;
								break;

							// Windows 8
							case 2:
								name = StringTable4.cled(497397713) + version.ServicePack;
								break;

                            // Windows 8.1 or later
                            case 3:
                                name = StringTable4.cled(722157206) + version.ServicePack;
                                break;

							// other
							default:
								name = version.ToString();
								break;
						}
						break;

					// Windows 10
					case 10:
						// Windows 11 still reports 10.0, so the build number alone separates it;
						// for example build 22631 takes the first name and 19045 the second.
						switch (version.Version.Minor) {
							case 0:

								// check build for Windows 11
								if (version.Version.Build >= 22000)
									name = StringTable4.cled(286062022) + version.Version.Build.ToString() + StringTable4.cled(147100664);
								else
									name = StringTable4.cled(1171748649) + version.Version.Build.ToString() + StringTable4.cled(1575263795);
								break;

							// other
							default:
								name = version.ToString();
								break;
						}
						break;

					// other
					default:
						name = version.ToString();
						break;
				}
				break;

			// Windows CE
			case System.PlatformID.WinCE:
				name = StringTable4.cled(198406362) + version.ServicePack;
				break;

			// other
			default:
				name = version.ToString();
				break;
		}

		// return
		return name;
	}

	// get Dot NET framework version string
	public static string GetDotNetVersion() {

		// pass through
		using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32).OpenSubKey(StringTable4.cled(1267531360))) {

			// get framework version information
			if (key == null)
				return StringTable4.cled(1474711105);
			// The release value is compared in descending order, so the first threshold it reaches
			// picks the string; for example 394802 returns the third string, not the later ones.
			object value = key.GetValue(StringTable4.cled(1485357227));
			if (value == null)
				return StringTable4.cled(241796142);
			// Convert.ToInt32 throws if the stored value is not numeric; no catch is used here, so
			// that exception reaches the caller.
			int release = System.Convert.ToInt32(value);
			if (release >= 461308)
				return StringTable4.cled(204209754);
			if (release >= 460798)
				return StringTable4.cled(888239567);
			if (release >= 394802)
				return StringTable4.cled(892102774);
			if (release >= 394254)
				return StringTable4.cled(2105303223);
			if (release >= 393295)
				return StringTable4.cled(604664310);
			if (release >= 379893)
				return StringTable4.cled(317341546);
			if (release >= 378675)
				return StringTable4.cled(1033467851);
			if (release >= 378389)
				return StringTable4.cled(1468149366);
			// Any release value below 378389 falls through to this last string.
			return StringTable4.cled(1426306090);
		}
	}

	// check if position is on a screen
	public static bool IsPointOnScreen(System.Drawing.Point point) {

		// check all screens
		foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens) {

			// check if position is on screen
			if ((point.X < screen.Bounds.Right) && (point.X > screen.Bounds.Left) && (point.Y > screen.Bounds.Top) && (point.Y < screen.Bounds.Bottom)) {

				// found match
				return true;
			}
		}

		// not found
		return false;
	}

	// keep awake
	public static ExecutionState PreventSleep() {

		// set execution state
		ExecutionState state = SetThreadExecutionState(ExecutionState.Continuous | ExecutionState.System_Required | ExecutionState.Display_Required);

		// return
		return state;
	}

	// allow to sleep
	public static ExecutionState AllowSleep() {

		// reset execution state
		ExecutionState state = SetThreadExecutionState(ExecutionState.Continuous);

		// return
		return state;
	}

	// get serial number of the disk volume
	public static string GetDriveSerialNumber(string path) {

		// try to get serial number via WMI
		try {

			// check if path is UNC
			ManagementObject managementObject;
			// A root that starts with a backslash marks a UNC path, which has no drive letter to
			// look up.
			if (new System.IO.FileInfo(path).Directory.Root.ToString()[0] == '\\') {

				// check if UNC path is provided
				if (TimerResolution.drck()[0] == '\\') {

					// use directory root to get UNC serial number
					managementObject = new ManagementObject(StringTable4.cled(454227637) + TimerResolution.drck()[0] + StringTable4.cled(576601855));
				}

				else {

					// use default UNC to get UNC serial number
					managementObject = new ManagementObject(StringTable4.cled(2142958373) + StringTable4.cled(1717403453) + StringTable4.cled(573229706));
				}
			}

			else {

				// get the physical disk serial number
				managementObject = new ManagementObject(StringTable4.cled(1853712061) + new System.IO.FileInfo(path).Directory.Root.ToString()[0] + StringTable4.cled(661166262));
			}

            // get property data
            foreach (PropertyData property in managementObject.Properties) {

                // check property
                if (property.Name == StringTable4.cled(70856889)) {

                    // return the serial number
                    return property.Value.ToString();
                }
            }
        }
		catch {

            // try to use windows API to get volume serial number

            // storage
            uint serialNumber = 0;
			// The 256-character buffers give GetVolumeInformation room for the volume and file
			// system names; only the serial number is returned.
			uint maximumComponentLength = 0;
			StringBuilder volumeName = new StringBuilder(256);
			uint fileSystemFlags = 0;
			StringBuilder fileSystemName = new StringBuilder(256);

			// get volume information
			GetVolumeInformation(string.Concat(new System.IO.FileInfo(path).Directory.Root.ToString()[0], StringTable4.cled(2125378672)), volumeName, (uint)volumeName.Capacity, ref serialNumber, ref maximumComponentLength, ref fileSystemFlags, fileSystemName, (uint)fileSystemName.Capacity);

			// return the serial number of the volume
			return System.Convert.ToString(serialNumber);
		}

		// failed
		return null;
	}
}
