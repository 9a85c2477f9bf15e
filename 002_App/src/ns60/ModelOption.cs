namespace ns60
{
	/// <summary>
	/// A vehicle the program has read: its VIN (from its controllers, or as the user gave it).
	/// </summary>
	internal sealed class ModelOption
	{
		internal string string_0;

		public ModelOption(ModuleSet controllers)
		{
			this.string_0 = EditorUtilities.GetVehicleVin(controllers);
		}

		public ModelOption(string vin)
		{
			this.string_0 = vin;
		}
	}
}
