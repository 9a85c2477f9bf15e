/// <summary>
/// Each override reads the host theme on every access rather than caching a colour, so a theme
/// change shows on the next repaint without rebuilding this table.
/// </summary>
internal sealed class ThemedColorTable : System.Windows.Forms.ProfessionalColorTable {
    private readonly ServiceHost3 _host;
    public ThemedColorTable(ServiceHost3 host) {
        _host = host;
    }
    /// <summary>
    /// The three gradient stops return the same colour, which gives a flat fill instead of a
    /// gradient. The same pattern repeats for the other Begin/Middle/End groups.
    /// </summary>
    public override System.Drawing.Color ButtonCheckedGradientBegin
    {
        get
        {
            System.Drawing.Color color = _host.dygc().bxbw();
            return color;
        }
    }
    public override System.Drawing.Color ButtonCheckedGradientMiddle
    {
        get
        {
            System.Drawing.Color color = _host.dygc().bxbw();
            return color;
        }
    }
    public override System.Drawing.Color ButtonCheckedGradientEnd
    {
        get
        {
            System.Drawing.Color color = _host.dygc().bxbw();
            return color;
        }
    }
    public override System.Drawing.Color CheckBackground
    {
        get
        {
            System.Drawing.Color color = _host.dyfx().aqvt();
            return color;
        }
    }
    public override System.Drawing.Color CheckSelectedBackground
    {
        get
        {
            System.Drawing.Color color = _host.dyfz().cyev();
            return color;
        }
    }
    public override System.Drawing.Color CheckPressedBackground
    {
        get
        {
            System.Drawing.Color color = _host.dyfz().cyev();
            return color;
        }
    }
    public override System.Drawing.Color ButtonPressedBorder
    {
        get
        {
            System.Drawing.Color color = _host.dyga().yrk();
            return color;
        }
    }
    public override System.Drawing.Color ButtonPressedGradientBegin
    {
        get
        {
            System.Drawing.Color color = _host.dygg().cxls();
            return color;
        }
    }
    public override System.Drawing.Color ButtonPressedGradientMiddle
    {
        get
        {
            System.Drawing.Color color = _host.dygg().cxls();
            return color;
        }
    }
    public override System.Drawing.Color ButtonPressedGradientEnd
    {
        get
        {
            System.Drawing.Color color = _host.dygg().cxls();
            return color;
        }
    }
    public override System.Drawing.Color MenuItemPressedGradientBegin
    {
        get
        {
            System.Drawing.Color color = _host.dyfx().aqvq();
            return color;
        }
    }
    public override System.Drawing.Color MenuItemPressedGradientMiddle
    {
        get
        {
            System.Drawing.Color color = _host.dyfx().aqvq();
            return color;
        }
    }
    public override System.Drawing.Color MenuItemPressedGradientEnd
    {
        get
        {
            System.Drawing.Color color = _host.dyfx().aqvq();
            return color;
        }
    }
    public override System.Drawing.Color ButtonSelectedBorder
    {
        get
        {
            System.Drawing.Color color = _host.dygc().bxbx();
            return color;
        }
    }
    public override System.Drawing.Color ButtonSelectedGradientBegin
    {
        get
        {
            System.Drawing.Color color = _host.dyga().yrj();
            return color;
        }
    }
    public override System.Drawing.Color ButtonSelectedGradientMiddle
    {
        get
        {
            System.Drawing.Color color = _host.dyga().yrj();
            return color;
        }
    }
    public override System.Drawing.Color ButtonSelectedGradientEnd
    {
        get
        {
            System.Drawing.Color color = _host.dyga().yrj();
            return color;
        }
    }
    public override System.Drawing.Color MenuItemSelected
    {
        get
        {
            System.Drawing.Color color = _host.dyfz().cyew();
            return color;
        }
    }
    public override System.Drawing.Color MenuItemSelectedGradientBegin
    {
        get
        {
            System.Drawing.Color color = _host.dyga().yrj();
            return color;
        }
    }
    public override System.Drawing.Color MenuItemSelectedGradientEnd
    {
        get
        {
            System.Drawing.Color color = _host.dyga().yrj();
            return color;
        }
    }
    public override System.Drawing.Color GripDark
    {
        get
        {
            System.Drawing.Color color = _host.dygb().xvb();
            return color;
        }
    }
    public override System.Drawing.Color GripLight
    {
        get
        {
            System.Drawing.Color color = _host.dygb().xvb();
            return color;
        }
    }
    public override System.Drawing.Color ImageMarginGradientBegin
    {
        get
        {
            System.Drawing.Color color = _host.dyfx().aqvu();
            return color;
        }
    }
    public override System.Drawing.Color ImageMarginGradientMiddle
    {
        get
        {
            System.Drawing.Color color = _host.dyfx().aqvu();
            return color;
        }
    }
    public override System.Drawing.Color ImageMarginGradientEnd
    {
        get
        {
            System.Drawing.Color color = _host.dyfx().aqvu();
            return color;
        }
    }
    public override System.Drawing.Color MenuStripGradientBegin
    {
        get
        {
            System.Drawing.Color color = _host.dyfw().cldw();
            return color;
        }
    }
    public override System.Drawing.Color MenuStripGradientEnd
    {
        get
        {
            System.Drawing.Color color = _host.dyfw().cldw();
            return color;
        }
    }
    public override System.Drawing.Color MenuItemBorder
    {
        get
        {
            System.Drawing.Color color = _host.dyga().yrk();
            return color;
        }
    }
    public override System.Drawing.Color MenuBorder
    {
        get
        {
            System.Drawing.Color color = _host.dyfx().aqvr();
            return color;
        }
    }
    public override System.Drawing.Color SeparatorDark
    {
        get
        {
            System.Drawing.Color color = _host.dygb().xve();
            return color;
        }
    }
    public override System.Drawing.Color SeparatorLight
    {
        get
        {
            System.Drawing.Color color = _host.dygb().xvf();
            return color;
        }
    }
    public override System.Drawing.Color StatusStripGradientBegin
    {
        get
        {
            System.Drawing.Color color = _host.dyfq().swt();
            return color;
        }
    }
    public override System.Drawing.Color StatusStripGradientEnd
    {
        get
        {
            System.Drawing.Color color = _host.dyfq().swt();
            return color;
        }
    }
    public override System.Drawing.Color ToolStripBorder
    {
        get
        {
            System.Drawing.Color color = _host.dygb().xva();
            return color;
        }
    }
    public override System.Drawing.Color ToolStripDropDownBackground
    {
        get
        {
            System.Drawing.Color color = _host.dyfx().aqvp();
            return color;
        }
    }
    public override System.Drawing.Color ToolStripGradientBegin
    {
        get
        {
            System.Drawing.Color color = _host.dygb().xuz();
            return color;
        }
    }
    public override System.Drawing.Color ToolStripGradientMiddle
    {
        get
        {
            System.Drawing.Color color = _host.dygb().xuz();
            return color;
        }
    }
    public override System.Drawing.Color ToolStripGradientEnd
    {
        get
        {
            System.Drawing.Color color = _host.dygb().xuz();
            return color;
        }
    }
    public override System.Drawing.Color ToolStripContentPanelGradientBegin
    {
        get
        {
            System.Drawing.Color color = _host.dyfw().cldw();
            return color;
        }
    }
    public override System.Drawing.Color ToolStripContentPanelGradientEnd
    {
        get
        {
            System.Drawing.Color color = _host.dyfw().cldw();
            return color;
        }
    }
    public override System.Drawing.Color ToolStripPanelGradientBegin
    {
        get
        {
            System.Drawing.Color color = _host.dyfw().cldw();
            return color;
        }
    }
    public override System.Drawing.Color ToolStripPanelGradientEnd
    {
        get
        {
            System.Drawing.Color color = _host.dyfw().cldw();
            return color;
        }
    }
    public override System.Drawing.Color OverflowButtonGradientBegin
    {
        get
        {
            System.Drawing.Color color = _host.dygb().xvc();
            return color;
        }
    }
    public override System.Drawing.Color OverflowButtonGradientMiddle
    {
        get
        {
            System.Drawing.Color color = _host.dygb().xvc();
            return color;
        }
    }
    public override System.Drawing.Color OverflowButtonGradientEnd
    {
        get
        {
            System.Drawing.Color color = _host.dygb().xvc();
            return color;
        }
    }
    /// <summary>
    /// Border, fill and border of a checked tool strip button: the first two while the pointer is
    /// over it, the last while it is not.
    /// </summary>
    internal System.Drawing.Color cbha()
    {
        return _host.dygd().bfpg();
    }
    internal System.Drawing.Color cbhb()
    {
        return _host.dygd().bfpf();
    }
    internal System.Drawing.Color cbhc()
    {
        return _host.dygc().bxbx();
    }
}
