using System.Drawing;

sealed partial class ThemePalette {
    /// <summary>
    /// Gives the palette the built-in values of set <paramref name="set"/>. The theme files the
    /// sets came from are not in the tree, so every set gets the same plain colours.
    /// </summary>
    void wyc(int set) {
        Color[] plain = {
            Color.White, Color.Black, Color.Gray, Color.LightGray, Color.DarkGray, Color.Red, Color.Green,
            Color.Blue, Color.Orange, Color.Purple, Color.Teal, Color.Brown, Color.Navy, Color.Olive,
            Color.Maroon, Color.DarkCyan, Color.Goldenrod, Color.SteelBlue, Color.SeaGreen, Color.Crimson,
            Color.SlateGray
        };
        SetColors(plain);
        text = string.Empty;
    }

    /// <summary>
    /// Copies every value into <paramref name="target"/>; the change handler stays with each
    /// palette.
    /// </summary>
    public void CopyTo(ThemePalette target) {
        target.flag1 = flag1;
        target.flag2 = flag2;
        target.flag3 = flag3;
        target.flag4 = flag4;
        target.flag5 = flag5;
        target.flag6 = flag6;
        target.font1 = font1;
        target.font2 = font2;
        target.font3 = font3;
        target.font4 = font4;
        target.text = text;
        target.byteValue1 = byteValue1;
        target.byteValue2 = byteValue2;
        target.byteValue3 = byteValue3;
        target.factor1 = factor1;
        target.factor2 = factor2;
        target.factor3 = factor3;
        target.factor4 = factor4;
        target.factor5 = factor5;
        target.factor6 = factor6;
        target.SetColors(GetColors());
    }

    /// <summary>The 21 colours in their order, the first first.</summary>
    public Color[] GetColors() {
        return new[] {
            color1, color2, color3, color4, color5, color6, color7, color8, color9, color10, color11,
            color12, color13, color14, color15, color16, color17, color18, color19, color20, color21
        };
    }

    void SetColors(Color[] colors) {
        color1 = colors[0]; color2 = colors[1]; color3 = colors[2]; color4 = colors[3];
        color5 = colors[4]; color6 = colors[5]; color7 = colors[6]; color8 = colors[7];
        color9 = colors[8]; color10 = colors[9]; color11 = colors[10]; color12 = colors[11];
        color13 = colors[12]; color14 = colors[13]; color15 = colors[14]; color16 = colors[15];
        color17 = colors[16]; color18 = colors[17]; color19 = colors[18]; color20 = colors[19];
        color21 = colors[20];
    }

    /// <summary>The palette's text.</summary>
    public string GetText() {
        return text;
    }
}
