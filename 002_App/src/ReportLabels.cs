namespace ELDEVO.Editor.Resources
{
    /// <summary>
    /// The section labels of the system report (missing from the tree, written from its caller).
    /// </summary>
    internal static class Constants
    {
        public const string LBLSYSTEMINFO = "Operating system: ";
        public const string LBLCLRVERSION = "CLR version: ";
        public const string LBLODSPTRBENCHMARK_TMS = "Storage timestamp: ";
        public const string LBLODSPTRBENCHMARK_CSA = "Connection timestamp: ";
        public const string LBLMETADATAS = "Metadata";
        public const string PROTOCOLUPPERCASE = "PROTOCOL";
    }
}
