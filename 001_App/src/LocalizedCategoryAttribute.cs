/*
 * Category attribute whose display text is looked up through LocalizationService.abuc when
 * CategoryAttribute asks for the localized string.
 */
using System;
using System.ComponentModel;

[AttributeUsage(AttributeTargets.All)]
internal sealed partial class LocalizedCategoryAttribute : CategoryAttribute
{
	protected override string GetLocalizedString(string value)
	{
		return LocalizationService.abuc(value);
	}
}
