using System;

/// <summary>
/// A span of time from a start to an end (members missing from the tree, written from their
/// callers). The ends are set once, while the value is built.
/// </summary>
internal readonly partial struct SeriesSet
{
	/// <summary>The start.</summary>
	public DateTime __nb8cee47efa519f7867a52e89()
	{
		return start;
	}

	/// <summary>The end.</summary>
	public DateTime __nf037f2016ffc4d80a71ac71a()
	{
		return end;
	}

	/// <summary>The length of the span: end minus start.</summary>
	public TimeSpan dxew()
	{
		return end - start;
	}

	private void cmmm(DateTime from)
	{
		System.Runtime.CompilerServices.Unsafe.AsRef(in start) = from;
	}

	private void cmmn(DateTime to)
	{
		System.Runtime.CompilerServices.Unsafe.AsRef(in end) = to;
	}
}
