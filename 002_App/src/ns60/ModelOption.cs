namespace ns60
{
	/// <summary>
	/// A vehicle the program has read: its VIN (from its controllers, or as the user gave it).
	/// </summary>
	internal sealed class ModelOption
	{
		internal string vin;

		public ModelOption(ModuleSet controllers)
		{
			this.vin = EditorUtilities.GetVehicleVin(controllers);
		}

		public ModelOption(string vin)
		{
			this.vin = vin;
		}
	}
}
