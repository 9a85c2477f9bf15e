/// <summary>
/// The window base of the chart viewer (missing from the tree, written from its caller, which uses
/// only what a form has).
/// </summary>
internal class ComponentHost : System.Windows.Forms.Form
{
}
