/// <summary>
/// The program's connection to the vehicle's services (missing from the tree, written from its
/// callers). The screens in the build only hand it on to the operations they start.
/// </summary>
internal sealed class AppService
{
}
