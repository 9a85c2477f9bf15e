/*
 * Turns a raw pattern name into a normalized expression. After trimming, double-braced codes and
 * marker-led fragments are stripped out. Each bracketed segment found in the formula list is
 * replaced by its label and recorded. The result is compiled into a FormulaExpression. When every
 * segment resolved, a history of time-stamped values is shared through a static map keyed by the
 * normalized text. A null or empty name leaves Raw, Normalized and regex null and IsResolved
 * false.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Collections.ObjectModel;

/// <summary>
/// A pattern whose bracketed segments are resolved against a lookup.
/// </summary>
internal class PatternTemplate
{
	public readonly string Raw;

	public readonly string Normalized;
	private readonly FormulaExpression regex;

	public readonly ReadOnlyCollection<CachedRecord> Segments;

	public readonly bool IsResolved;

	private readonly System.Collections.Concurrent.ConcurrentDictionary<DateTime, double> historicalData = new System.Collections.Concurrent.ConcurrentDictionary<DateTime, double>();
	public PatternTemplate(string Name, ObdFormulaList FormulaList)
	{
		bool allFormulasLoaded;

		if (string.IsNullOrEmpty(Name))
		{
			Segments = (
				new System.Collections.Generic.List<CachedRecord>()
			).AsReadOnly();
		}
		else
		{
			System.Collections.Generic.List<CachedRecord> myFormulae = new System.Collections.Generic.List<CachedRecord>();
			Name = Name.Trim();
			Raw = Name;
			Normalized = Name;

			// Removes double-braced groups of three or four characters, so "A{{ABC}}B" becomes
			// "AB".
			Regex rgxMfrCodes = new Regex("{{.{3,4}}}", RegexOptions.IgnoreCase);
			Normalized = rgxMfrCodes.Replace(Normalized, "");

			// Removes each run of word characters that ends in one of * # < > !; the lazy tail
			// matches nothing, so "ab*cd" becomes "cd".
			Regex rgxLatLong = new Regex("\\w*([\\*\\#\\<\\>\\!](.*?))+?", RegexOptions.IgnoreCase);
			Normalized = rgxLatLong.Replace(Normalized, "");

			allFormulasLoaded = true;
			// Each '[' starts a key that runs to the next ']'; a '[' with no closing ']' adds
			// nothing.
			for (int i = 0; i < Normalized.Length; i++)
			{
				if (Normalized[i] == '[')
				{
					for (int j = i; j < Normalized.Length; j++)
					{
						if (Normalized[j] == ']')
						{
							CachedRecord? obf = FormulaList.GetFormula(Normalized.Substring(i, j - i + 1));
							if (obf != null)
							{
								// Replace changes every occurrence of the segment's name, and the
								// scan carries on over the rewritten string.
								Normalized = Normalized.Replace(obf.name, obf.label);
								myFormulae.Add(obf);
							}
							else
							{
								// An unknown segment stays in the text and marks the template as
								// unresolved.
								allFormulasLoaded = false;
							}
							break;
						}
					}
				}
			}

			Segments = myFormulae.AsReadOnly();

			// If FormulaExpression throws a format, index or invalid-operation exception, regex
			// stays null and IsResolved stays false.
			try
			{
				regex = new FormulaExpression(Normalized);
				IsResolved = allFormulasLoaded;

				// Templates with the same resolved normalized text share one history dictionary,
				// replacing the instance created by the field initializer.
				if (IsResolved && !historicalDataByName.TryGetValue(Normalized, out historicalData))
				{
					historicalData = new System.Collections.Concurrent.ConcurrentDictionary<DateTime, double>();
					historicalDataByName[Normalized] = historicalData;
				}
			}
			catch (System.FormatException) { }
			catch (System.IndexOutOfRangeException) { }
			catch (System.InvalidOperationException) { }
		}
	}

	private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Concurrent.ConcurrentDictionary<DateTime, double>> historicalDataByName = new System.Collections.Generic.Dictionary<string, System.Collections.Concurrent.ConcurrentDictionary<DateTime, double>>();
}
