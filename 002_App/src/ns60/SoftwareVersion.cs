namespace ns60
{
	/// <summary>
	/// A vehicle identification number and what it tells: whether it is a complete one and the
	/// model year (the tenth character).
	/// </summary>
	internal sealed class SoftwareVersion
	{
		private const string YearLetters = "ABCDEFGHJKLMNPRSTVWXY123456789";

		private readonly string vin;

		public SoftwareVersion(string vin)
		{
			this.vin = vin ?? string.Empty;
		}

		/// <summary>
		/// True when the VIN is not a complete one (17 characters, letters and digits without I,
		/// O and Q), so the user should be asked for it.
		/// </summary>
		internal bool method_0()
		{
			if (this.vin.Length != 17)
			{
				return true;
			}
			foreach (char c in this.vin)
			{
				if (!char.IsLetterOrDigit(c) || c == 'I' || c == 'O' || c == 'Q')
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>The model year, or 0 when the VIN doesn't tell.</summary>
		internal int method_2()
		{
			if (this.method_0())
			{
				return 0;
			}
			int index = YearLetters.IndexOf(char.ToUpperInvariant(this.vin[9]));
			return index < 0 ? 0 : 1980 + index;
		}

		/// <summary>A short description for the user.</summary>
		internal string method_3()
		{
			int year = this.method_2();
			return year == 0 ? "Unknown vehicle" : "Model year " + year;
		}

		public override string ToString()
		{
			return this.vin;
		}
	}
}
