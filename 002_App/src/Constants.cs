/// <summary>
/// The texts, keys and image names of the system report (missing from the tree, written from its
/// caller, SystemReportForm): each text is what the report prints before or after the value named
/// by the constant.
/// </summary>
internal static class Constants
{
    public const string KEY_Home = "Home";
    public const string KEY_Gcode2DLines = "Gcode2DLines";
    public const string KEY_Gcode3DPaths = "Gcode3DPaths";
    public const string KEY_MachinePaths = "MachinePaths";
    public const string KEY_IsSTLConvert = "IsSTLConvert";
    public const string KEY_IsVisible = "IsVisible";
    public const string KEY_IsJSON = "IsJSON";
    public const string KEY_PrinterId = "PrinterId";

    // Where Windows records the installed .NET Framework 4 release.
    public const string KEY_Registry_FW_Version = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";
    public const string KEY_Registry_FW_Release = "Release";

    public const string IMG_CpyGroup = "Toolbar";
    public const string IMG_Cpy = "Copy";
    public const string IMG_ClsGroup = "Toolbar";
    public const string IMG_Cls = "Close";

    public const string S_STATUSPREFIX = "Work in progress... ";
    public const string LBLALLDONE = "All done";
    public const string S_DATEFORMAT = "yyyy-MM-dd HH:mm:ss";
    public const string S_CMDBOXTOOLS = "Timer resolution (current / maximum, ms): ";
    public const string S_TIMERSEPARATOR = " / ";
    public const string S_FLARD = " (beta)";
    public const string S_FRAMEWORKRELEASE = ", framework: ";
    public const string S_VERSIONFW = "Framework release: ";
    public const string S_NOTAVAILABLE = "n/a";
    public const string S_PERFORMANCEATTRIBUTES = "DPC time: ";
    public const string S_PERCENT = " %";
    public const string S_DISPLAYATTRIBUTES = "Display: ";
    public const string S_CROSS = " x ";
    public const string S_AT = " dpi";
    public const string S_TIMESTAMPFORMAT_TMS = "yyyy-MM-dd HH:mm:ss.fff";
    public const string S_TIMESTAMPFORMAT_CSA = "yyyy-MM-dd HH:mm:ss.fff";

    public const string S_PROFILE = "Profile: ";
    public const string S_PROFILEDETAILS = "Details: ";
    public const string S_LOWCOUNT = "Low count: ";
    public const string S_LOWVALUE = ", low value: ";
    public const string S_MIDCOUNT = ", mid count: ";
    public const string S_MIDVALUE = ", mid value: ";
    public const string S_HIGHCOUNT = ", high count: ";
    public const string S_HIGHVALUE = ", high value: ";
    public const string S_SUMMARYCOUNT = "Summary count: ";
    public const string S_SUMMARYVALUE = ", summary value: ";
    public const string S_EIGENUMGEBUNG = "Current connection: ";
    public const string S_TOTALCOUNT = "Total count: ";
    public const string S_TOTALVALUE = ", total value: ";

    public const string S_XDIMENSION = "X dimension:";
    public const string S_YDIMENSION = "Y dimension:";
    public const string S_ZDIMENSION = "Z dimension:";
    public const string S_DIMENSIONS = "Dimensions:";
    public const string S_XMARKERS = "X markers:";
    public const string S_YMARKERS = "Y markers:";
    public const string S_ZMARKERS = "Z markers:";
    public const string S_HUBS = "Markers:";
    public const string S_NORMALIZED = "normalized ";
    public const string S_MODULARIZED = "modular";

    public const string S_ExpectedCount = "Expected count reached, stage: ";
    public const string S_STATUS = " (done)";
    public const string LBLHAMMERTIME = "Expected count not reached, stage: ";
    public const string S_PHASE5TIME = "Stage: ";

    public const string S_MISSING3DGCodeAnamnesis = "No analysis: the recorded duration is zero.";
    public const string S_ANALYSERESULTS = "Analysis: ";
    public const string S_MISSINGERRORANALYSE = "No error analysis available.";
}
