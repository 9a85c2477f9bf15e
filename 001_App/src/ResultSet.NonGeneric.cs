/// <summary>
/// Result returned by IResultProvider (the generic ResultSet in 002_App is another class). The
/// type is not in the tree; IResultProvider uses none of its members.
/// </summary>
internal class ResultSet
{
}
