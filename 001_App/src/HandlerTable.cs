/// <summary>
/// The table of handlers a LoggingSession keeps (missing from the tree, written from its caller,
/// which only creates it empty).
/// </summary>
internal sealed class HandlerTable
{
}
