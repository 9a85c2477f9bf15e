/// <summary>
/// The program's current lookup source and client (missing from the tree, written from its
/// caller, the system report, which prints the timestamp of each where it is the kind that has
/// one). Both are null until something sets them.
/// </summary>
internal static class DelegateHolder
{
    public static object LookupSource;

    public static object Client;
}
