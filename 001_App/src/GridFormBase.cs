using System.Windows.Forms;

/// <summary>
/// The window the toolbar screen derives from (missing from the tree); its screen adds the controls.
/// </summary>
internal class GridFormBase : Form
{
}
