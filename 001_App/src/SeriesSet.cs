/*
 * Readonly pair of a start date and an end date, set through cmmm and cmmn in the constructor.
 * Equality, ==, != and the IPair overload all compare the values returned by the two accessor
 * methods, so they agree with each other. The hash and the text form are built from the same two
 * values.
 */
using System;
using System.Diagnostics;

internal readonly partial struct SeriesSet : IPair<DateTime>, IEquatable<IPair<DateTime>>, IEquatable<SeriesSet>
{
	public SeriesSet(DateTime from, DateTime to)
	{
		// Assigning default first gives every field a value, which the struct constructor needs
		// before it can call instance members on this.
		this = default(SeriesSet);
		this.cmmm(from);
		this.cmmn(to);
	}

	public static bool operator ==(SeriesSet left, SeriesSet right)
	{
		// DateTime.Equals compares tick counts only, so two dates with equal ticks but different
		// Kind count as equal.
		return left.__nb8cee47efa519f7867a52e89().Equals(right.__nb8cee47efa519f7867a52e89()) && left.__nf037f2016ffc4d80a71ac71a().Equals(right.__nf037f2016ffc4d80a71ac71a());
	}

	public static bool operator !=(SeriesSet left, SeriesSet right)
	{
		return !(left == right);
	}

	public bool Equals(IPair<DateTime> other)
	{
		// Unlike Equals(object), a null IPair throws ArgumentNullException instead of returning
		// false.
		bool flag = other == null;
		if (flag)
		{
			throw new ArgumentNullException();
		}
		return this.__nb8cee47efa519f7867a52e89().Equals(other.__nb8cee47efa519f7867a52e89()) && this.__nf037f2016ffc4d80a71ac71a().Equals(other.__nf037f2016ffc4d80a71ac71a());
	}

	public bool Equals(SeriesSet other)
	{
		DateTime dateTime = this.__nb8cee47efa519f7867a52e89();
		return dateTime.Equals(other.__nb8cee47efa519f7867a52e89()) && this.__nf037f2016ffc4d80a71ac71a().Equals(other.__nf037f2016ffc4d80a71ac71a());
	}

	public override bool Equals(object obj)
	{
		bool flag = obj == null;
		// Only a boxed SeriesSet can match here; other IPair implementations passed as object
		// compare unequal.
		return !flag && obj is SeriesSet && this.Equals((SeriesSet)obj);
	}

	public override int GetHashCode()
	{
		DateTime dateTime = this.__nb8cee47efa519f7867a52e89();
		int hashCode = dateTime.GetHashCode();
		// Multiplying the first hash by 397 before the XOR means a swapped pair such as (a, b) and
		// (b, a) usually hashes differently.
		return hashCode * 397 ^ this.__nf037f2016ffc4d80a71ac71a().GetHashCode();
	}

	public override string ToString()
	{
		// The text is the two dates and the result of dxew, each followed by a resolved separator.
		return string.Concat(new string[]
		{
			this.__nb8cee47efa519f7867a52e89().ToString(),
			ResourceTables2.dkjs(1509271089),
			this.__nf037f2016ffc4d80a71ac71a().ToString(),
			ResourceTables2.dkjs(625134693),
			this.dxew().ToString(),
			ResourceTables2.dkjs(1451725100)
		});
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly DateTime start;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly DateTime end;
}
