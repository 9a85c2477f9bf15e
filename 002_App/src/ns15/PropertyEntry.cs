namespace ns15
{
	/// <summary>
	/// One note kept in a controller's memory: where it lies and its text.
	/// </summary>
	internal sealed class PropertyEntry
	{
		private readonly uint address;

		private readonly string text;

		/// <summary>
		/// The address in the given number format, then the text.
		/// </summary>
		internal string Format(string format, System.IFormatProvider provider)
		{
			return this.address.ToString(format, provider) + " " + this.text;
		}
	}
}
