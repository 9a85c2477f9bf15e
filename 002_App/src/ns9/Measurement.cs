using System;

namespace ns9
{
	/// <summary>
	/// A value of the quantity T in one of its units.
	/// </summary>
	internal readonly struct Measurement<T>
	{
		private readonly double value;

		private readonly Convention<T> unit;

		public Measurement(double value, Convention<T> unit)
		{
			if (unit == null)
			{
				throw new ArgumentNullException();
			}
			this.value = value;
			this.unit = unit;
		}

		/// <summary>
		/// Text that does not parse (in the current culture) leaves the value at 0, so an empty or
		/// bad entry becomes a zero value rather than an error.
		/// </summary>
		public Measurement(string text, Convention<T> unit)
		{
			if (unit == null)
			{
				throw new ArgumentNullException();
			}
			double.TryParse(text, out this.value);
			this.unit = unit;
		}

		/// <summary>
		/// The value converted into the given unit of the same quantity.
		/// </summary>
		internal double GetValueIn(Convention<T> target)
		{
			return target.FromBase(this.unit.ToBase(this.value));
		}
	}
}
