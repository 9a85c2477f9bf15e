namespace ns60
{
	/// <summary>
	/// The engine family a VIN belongs to (name; empty when the program's data doesn't say).
	/// </summary>
	internal sealed class VehicleFamily
	{
		internal readonly string name;

		public VehicleFamily(string name)
		{
			this.name = name;
		}
	}
}
