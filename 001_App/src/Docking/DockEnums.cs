using System;
using System.ComponentModel;

/// <summary>Where a docked window sits, or how it is shown.</summary>
internal enum DockState { Unknown, Float, DockTopAutoHide, DockLeftAutoHide, DockBottomAutoHide, DockRightAutoHide, Document, DockTop, DockLeft, DockBottom, DockRight, Hidden }

/// <summary>The side of a neighbouring pane that a pane is placed on.</summary>
internal enum AnchorSide { Left, Right, Top, Bottom }

/// <summary>Looks up localized text by key; a key with no translation is shown as it is.</summary>
internal static class LocalizationService
{
    internal static string abuc(string key)
    {
        return key;
    }
}

internal sealed partial class LocalizedCategoryAttribute
{
    public LocalizedCategoryAttribute(string key) : base(key)
    {
    }
}

[AttributeUsage(AttributeTargets.All)]
internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
{
    public LocalizedDescriptionAttribute(string key) : base(key)
    {
    }

    public override string Description
    {
        get { return LocalizationService.abuc(base.Description); }
    }
}
