namespace ns60
{
	/// <summary>
	/// A controller's VIN, serial and OS as one entry. isValidPair tells whether the VIN and the OS
	/// make a pair the controller can carry: the program's data holds no table of such pairs, so
	/// any complete VIN pairs with a controller that reports an OS.
	/// </summary>
	internal sealed class DeviceEntry
	{
		internal readonly string vin;

		internal readonly string serial;

		internal readonly string operatingSystem;

		internal readonly bool isValidPair;

		public DeviceEntry(Device device) : this(device.GetVin(), device.GetSerial(), device.GetOperatingSystem())
		{
		}

		public DeviceEntry(string vin, string serial, string operatingSystem)
		{
			this.vin = vin;
			this.serial = serial;
			this.operatingSystem = operatingSystem;
			this.isValidPair = !new SoftwareVersion(vin).IsMalformed() && !string.IsNullOrEmpty(operatingSystem);
		}
	}
}
