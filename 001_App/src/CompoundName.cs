/*
 * Pairs a name with either a qualifier string or a CursorTable kind, and formats the pair through
 * IFormattable. ToString first hands off to a custom formatter from the provider when one exists.
 * Two resolved format strings select just the name or just the qualifier. Any other format joins
 * name, resolved separator and qualifier, or gives the name alone when the qualifier is null or
 * empty.
 */
using System;
using System.Diagnostics;

internal partial class CompoundName : IFormattable
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string name;
	private bool hasKind;
	private string qualifier;
	private CursorTable kind;

	public CompoundName(string name, string qualifier)
	{
		Name(name);
		Qualifier(qualifier);
	}

	public CompoundName(string name, CursorTable kind)
	{
		Name(name);
		Name(kind);
	}

	public override string ToString()
	{
		return ToString(TextResolver.Resolve(722479773), null);
	}

	public virtual string ToString(string format, IFormatProvider provider)
	{
		if (provider != null)
		{
			if (provider.GetFormat(GetType()) is ICustomFormatter formatter)
			{
				return formatter.Format(format, this, provider);
			}
		}

		if (format == StringResolver2.Resolve(-1667195265))
		{
			return Name();
		}
		if (format == StringResolver2.Resolve(-1666974109))
		{
			return Qualifier();
		}
		if (string.IsNullOrEmpty(Qualifier()))
		{
			return Name();
		}
		return Name() + TextResolver.Resolve(1812347713) + Qualifier();
	}
}
