using System;
using System.Drawing;

sealed partial class ThemePalette {
    System.Action onChanged;

    bool flag1;
    bool flag2;
    Color color1;
    /// <summary>
    /// Fonts are created when the palette is constructed; each is 8.25 points with a family name
    /// resolved at run time.
    /// </summary>
    Font font1 = new Font(ResolverByteTables.bshj(888678684), 8.25F);

    string text;
    bool flag3;
    Color color2;
    Color color3;
    byte byteValue1;
    bool flag4;
    Color color4;
    Color color5;
    bool flag5;
    Font font2 = new Font(ResolverByteTables.bshj(1059882938), 8.25F);

    Color color6;
    double factor1;
    double factor2;
    Color color7;
    double factor3;
    double factor4;
    Color color8;
    Color color9;
    Color color10;
    Font font3 = new Font(ResolverByteTables.bshj(966454499), 8.25F);

    Color color11;
    Color color12;
    Font font4 = new Font(ResolverByteTables.bshj(1033955391), 8.25F);

    Color color13;
    bool flag6;
    double factor5;
    byte byteValue2;
    Color color14;
    Color color15;
    byte byteValue3;
    double factor6;
    Color color16;
    Color color17;
    Color color18;
    Color color19;
    Color color20;
    Color color21;

    /// <summary>
    /// The constructor runs wyc with 1 once the field initializers above have created the fonts.
    /// </summary>
    public ThemePalette() {
        wyc(1);
    }
}
