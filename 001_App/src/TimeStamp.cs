/*
 * Keeps a time both as text and as a DateTime. A TimeStamp is built either from a string parsed by
 * cawu, or from a DateTime converted to UTC and turned into text by cawu. isCanonical records
 * which of the two paths built the instance.
 */
using System;

internal partial class TimeStamp : Asn1Container
{
	private readonly string timeString;
	private readonly bool isCanonical;
	private readonly DateTime dateTime;

	public TimeStamp(string str)
	{
		// A null string throws before any parsing is tried.
		timeString = str ?? throw new ArgumentNullException(StringResolver2.tec(-1666943959));
		isCanonical = false;
		// Only a FormatException from parsing is rewrapped, as an ArgumentException with the
		// original as its inner exception. Any other exception passes through unchanged.
		try
		{
			dateTime = cawu(str);
		}
		catch (FormatException ex)
		{
			throw new ArgumentException(StringResolver2.tec(-1666943948), StringResolver2.tec(-1666943015), ex);
		}
	}

	public TimeStamp(DateTime value)
	{
		// ToUniversalTime treats a value of Unspecified kind as local time, so such a value is
		// shifted by the local offset.
		value = value.ToUniversalTime();
		dateTime = value;
		timeString = cawu(value);
		isCanonical = true;
	}

	internal sealed class Sentinel : BitSetBase
	{
		/// <summary>
		/// The single Instance is created once, when the nested class is initialized.
		/// </summary>
		internal static readonly BitSetBase Instance = new TimeStamp.Sentinel();
	}
}
