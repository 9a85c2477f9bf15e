/// <summary>
/// The folder the program's data files stand in (missing from the tree, written from its callers):
/// the program's own folder, where its item database stands too.
/// </summary>
internal static partial class TimerResolution
{
    internal static string GetDataFolder()
    {
        return ns60.EditorUtilities.smethod_2332();
    }
}
