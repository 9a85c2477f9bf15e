/// <summary>
/// Where the program keeps its files: the user's Documents folder, and the log under the data
/// folder.
/// </summary>
internal static class AppPaths2
{
    public static readonly string DocumentsRoot = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);

    public static readonly string LogFolder = StoragePaths2.LogFolder;
}
