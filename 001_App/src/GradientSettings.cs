/*
 * Holds a start color, an end color and a LinearGradientMode, with AppearanceConverter attached as
 * the type converter. Both colors default to the system Control color, so an unchanged instance
 * gives a uniform horizontal fill.
 */
using System.ComponentModel;

[
    TypeConverter(typeof(AppearanceConverter))
]
internal class GradientSettings
{
    private System.Drawing.Color startColor =
        System.Drawing.SystemColors.Control;

    private System.Drawing.Color endColor =
        System.Drawing.SystemColors.Control;

    private System.Drawing.Drawing2D.LinearGradientMode gradientMode =
        System.Drawing.Drawing2D.LinearGradientMode.Horizontal;

    public System.Drawing.Color StartColor
    {
        get { return startColor; }
        set { startColor = value; }
    }

    public System.Drawing.Color EndColor
    {
        get { return endColor; }
        set { endColor = value; }
    }

    public System.Drawing.Drawing2D.LinearGradientMode GradientMode
    {
        get { return gradientMode; }
        set { gradientMode = value; }
    }
}
