/// <summary>
/// Each child key is built from its parent EncodedText through the same derivation call. A child
/// key changes whenever its parent's text changes.
/// </summary>
internal abstract class ObjectIdentifiers2
{
    public static readonly EncodedText
        RootOid
        =
        new EncodedText("Common.Refresh");

    public static readonly EncodedText
        RootOidA
        =
        RootOid
        .__n9345c79827a0ba65ad6539d0("Common.Load");

    public static readonly EncodedText
        RootOidB
        =
        RootOid
        .__n9345c79827a0ba65ad6539d0("Common.GetLatest");

    public static readonly EncodedText
        RootOidC
        =
        RootOid
        .__n9345c79827a0ba65ad6539d0("Common.Save");

    public static readonly EncodedText
        RootOidD
        =
        RootOid
        .__n9345c79827a0ba65ad6539d0("Common.Export");

    public static readonly EncodedText
        RootOidE
        =
        RootOid
        .__n9345c79827a0ba65ad6539d0("Common.Import");

    public static readonly EncodedText
        RootOidF
        =
        RootOid
        .__n9345c79827a0ba65ad6539d0("Common.ExtractToFile");

    public static readonly EncodedText
        RootOidG
        =
        RootOid
        .__n9345c79827a0ba65ad6539d0("Common.ImportFromFile");

    public static readonly EncodedText
        RootOidH
        =
        RootOid
        .__n9345c79827a0ba65ad6539d0("Common.ExportToFile");

    /// <summary>
    /// SecondOid and SeventhOid are created from the same text. They are separate instances, so
    /// children derived from each remain distinct objects.
    /// </summary>
    public static readonly EncodedText
        SecondOid
        =
        new EncodedText("Common.FileTool");

    public static readonly EncodedText
        SecondOidA
        =
        SecondOid
        .__n9345c79827a0ba65ad6539d0("FileTool.SaveFormat");

    public static readonly EncodedText
        SecondOidB
        =
        SecondOid
        .__n9345c79827a0ba65ad6539d0("FileTool.Open");

    public static readonly EncodedText
        SecondOidC
        =
        SecondOid
        .__n9345c79827a0ba65ad6539d0("FileTool.Load");

    public static readonly EncodedText
        SecondOidD
        =
        SecondOid
        .__n9345c79827a0ba65ad6539d0("FileTool.Save");

    public static readonly EncodedText
        SecondOidE
        =
        SecondOid
        .__n9345c79827a0ba65ad6539d0("FileTool.ExtractToFile");

    public static readonly EncodedText
        SecondOidF
        =
        SecondOid
        .__n9345c79827a0ba65ad6539d0("FileTool.ImportFromFile");

    public static readonly EncodedText
        ThirdOid
        =
        new EncodedText("Common.Data");

    public static readonly EncodedText
        ThirdOidA
        =
        ThirdOid
        .__n9345c79827a0ba65ad6539d0("Data.Convert");

    public static readonly EncodedText
        OidBranch
        =
        new EncodedText("Common.ToolTip");

    public static readonly EncodedText
        FourthOidA
        =
        OidBranch
        .__n9345c79827a0ba65ad6539d0("ToolTip.Controller_GreenExpress");

    public static readonly EncodedText
        FourthOidB
        =
        OidBranch
        .__n9345c79827a0ba65ad6539d0("ToolTip.Sensor_Temperature");

    public static readonly EncodedText
        FifthOid
        =
        new EncodedText("Common.Controller");

    public static readonly EncodedText
        SixthOid
        =
        new EncodedText("Common.API");

    public static readonly EncodedText
        SeventhOid
        =
        new EncodedText("Common.FileTool");

    public static readonly EncodedText
        SeventhOidA
        =
        SeventhOid
        .__n9345c79827a0ba65ad6539d0("FileTool.Refresh");

    /// <summary>
    /// The A1 to A4 keys derive from SeventhOidA, not SeventhOid, so they nest one level deeper.
    /// </summary>
    public static readonly EncodedText
        SeventhOidA1
        =
        SeventhOidA
        .__n9345c79827a0ba65ad6539d0("FileTool.ChartCurves");

    public static readonly EncodedText
        SeventhOidA2
        =
        SeventhOidA
        .__n9345c79827a0ba65ad6539d0("FileTool.ChangeSaveFormat");

    public static readonly EncodedText
        SeventhOidA3
        =
        SeventhOidA
        .__n9345c79827a0ba65ad6539d0("FileTool.Open");

    public static readonly EncodedText
        SeventhOidA4
        =
        SeventhOidA
        .__n9345c79827a0ba65ad6539d0("FileTool.Save");

    public static readonly EncodedText
        EighthOid
        =
        new EncodedText("Common.DataGridView");

    public static readonly EncodedText
        EighthOidA
        =
        EighthOid
        .__n9345c79827a0ba65ad6539d0("DataGridView.UserAddedRow");

    public static readonly EncodedText
        EighthOidB
        =
        EighthOid
        .__n9345c79827a0ba65ad6539d0("DataGridView.DefaultValuesNeeded");

    public static readonly EncodedText
        EighthOidC
        =
        EighthOid
        .__n9345c79827a0ba65ad6539d0("DataGridView.CellBeginEdit");

    public static readonly EncodedText
        EighthOidD
        =
        EighthOid
        .__n9345c79827a0ba65ad6539d0("DataGridView.CellEndEdit");

    public static readonly EncodedText
        EighthOidE
        =
        EighthOid
        .__n9345c79827a0ba65ad6539d0("DataGridView.Paste");

    public static readonly EncodedText
        EighthOidF
        =
        EighthOid
        .__n9345c79827a0ba65ad6539d0("DataGridView.MouseClick_Right");

    public static readonly EncodedText
        EighthOidG
        =
        EighthOid
        .__n9345c79827a0ba65ad6539d0("DataGridView.MouseClick_Left");

    public static readonly EncodedText
        EighthOidH
        =
        EighthOid
        .__n9345c79827a0ba65ad6539d0("DataGridView.MouseClick_Middle");

    public static readonly EncodedText
        EighthOidI
        =
        EighthOid
        .__n9345c79827a0ba65ad6539d0("DataGridView.CellMouseDown");

    /// <summary>
    /// EighthOidJ derives from EighthOidI, not EighthOid, so CellMouseUp sits under CellMouseDown.
    /// </summary>
    public static readonly EncodedText
        EighthOidJ
        =
        EighthOidI
        .__n9345c79827a0ba65ad6539d0("DataGridView.CellMouseUp");

    public static readonly EncodedText
        NinthOid
        =
        new EncodedText("Common.Chart2D");

    public static readonly EncodedText
        TenthOid
        =
        new EncodedText("Common.Chart3D");

    public static readonly EncodedText
        EleventhOid
        =
        new EncodedText("Common.FlexGrid");

    public static readonly EncodedText
        TwelfthOid
        =
        new EncodedText("Common.Error");
}
