/*
 * Groups gradient, text colour and secondary settings with a font that defaults to the system menu
 * font, each instance getting its own new settings objects.
 */
using System.ComponentModel;
using System.Drawing;

[TypeConverter(typeof(dkm))]
internal sealed class VisualStyleSettings
{
    private GradientSettings gradientSettings = new GradientSettings();
    private TextColorItem textColorItem = new TextColorItem();
    private nks secondarySettings = new nks();
    private Font font = SystemFonts.MenuFont;

    public VisualStyleSettings()
    {
    }
}
