using System.Windows.Forms;

/// <summary>
/// The base of the editor's owned tool windows (missing from the tree, written from its callers):
/// they use only what Form gives.
/// </summary>
internal class BaseForm : Form
{
}
