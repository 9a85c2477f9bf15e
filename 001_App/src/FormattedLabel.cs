/*
 * Compound name that carries label flags and formats itself. A custom formatter supplied by the
 * provider is used first. Three specific format strings return the name, the qualifier or the flag
 * text. Any other format joins the name, the qualifier if there is one, and the flag text if any
 * flag is set.
 */
using System;

internal class FormattedLabel : CompoundName
{
	public LabelFlags Flags;

	public FormattedLabel(string name, string qualifier, LabelFlags flags)
		: base(name, qualifier)
	{
		Flags = flags;
	}

	public FormattedLabel(string name, CursorTable table, LabelFlags flags)
		: base(name, table)
	{
		Flags = flags;
	}

	public override string ToString()
	{
		return ToString(StringPool.Get(505219238), (IFormatProvider)null);
	}

	public override string ToString(string format, IFormatProvider provider)
	{
		if (provider != null && provider.GetFormat(GetType()) is ICustomFormatter formatter)
		{
			return formatter.Format(format, this, provider);
		}
		if (format == StringResolver2.Resolve(-1667195265))
		{
			return GetName();
		}
		if (format == StringResolver2.Resolve(-1666974109))
		{
			return GetQualifier();
		}
		if (format == StringResolver2.Resolve(-1667195385))
		{
			return FlagNames.Describe(Flags);
		}
		// Each part is added only when present. A label with an empty qualifier and zero flags
		// yields just its name. A label with a qualifier and set flags gets both pieces, each
		// behind its own pooled separator.
		string text = GetName();
		if (!string.IsNullOrEmpty(GetQualifier()))
		{
			text = text + StringPool.Get(2064229803) + GetQualifier();
		}
		if (Flags != 0)
		{
			text = text + StringPool.Get(418762680) + FlagNames.Describe(Flags) + StringPool.Get(1823815272);
		}
		return text;
	}
}
