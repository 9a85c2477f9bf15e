/// <summary>
/// The section labels of the system report (missing from the tree, written from its caller, which
/// named them by the program's resource namespace).
/// </summary>
internal static class ReportLabels
{
    public const string LBLSYSTEMINFO = "Operating system: ";
    public const string LBLCLRVERSION = "CLR version: ";
    public const string LBLODSPTRBENCHMARK_TMS = "Storage timestamp: ";
    public const string LBLODSPTRBENCHMARK_CSA = "Connection timestamp: ";
    public const string LBLMETADATAS = "Metadata";
    public const string PROTOCOLUPPERCASE = "PROTOCOL";
}
