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
		internal bool IsMalformed()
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

		/// <summary>
		/// True when the VIN carries no check digit (made outside North America: its first
		/// character is not 1 to 5).
		/// </summary>
		internal bool LacksCheckDigit()
		{
			return this.vin.Length == 0 || this.vin[0] < '1' || this.vin[0] > '5';
		}

		/// <summary>
		/// True when the ninth character is the VIN's check digit: the characters' values (letters
		/// by the standard table) times their position weights, modulo 11, 10 written X.
		/// </summary>
		internal bool HasValidCheckDigit()
		{
			if (this.IsMalformed())
			{
				return false;
			}
			const string Letters = "ABCDEFGHJKLMNPRSTUVWXYZ";
			const string Values = "12345678123457923456789";
			int[] weights = new int[] { 8, 7, 6, 5, 4, 3, 2, 10, 0, 9, 8, 7, 6, 5, 4, 3, 2 };
			int sum = 0;
			for (int i = 0; i < 17; i++)
			{
				char c = char.ToUpperInvariant(this.vin[i]);
				int value = char.IsDigit(c) ? c - '0' : Values[Letters.IndexOf(c)] - '0';
				sum += value * weights[i];
			}
			int check = sum % 11;
			return char.ToUpperInvariant(this.vin[8]) == (check == 10 ? 'X' : (char)('0' + check));
		}

		/// <summary>The model year, or 0 when the VIN doesn't tell.</summary>
		internal int GetModelYear()
		{
			if (this.IsMalformed())
			{
				return 0;
			}
			int index = YearLetters.IndexOf(char.ToUpperInvariant(this.vin[9]));
			return index < 0 ? 0 : 1980 + index;
		}

		/// <summary>A short description for the user.</summary>
		internal string GetDescription()
		{
			int year = this.GetModelYear();
			return year == 0 ? "Unknown vehicle" : "Model year " + year;
		}

		public override string ToString()
		{
			return this.vin;
		}
	}
}
