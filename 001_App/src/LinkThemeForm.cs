using System.Windows.Forms;

/// <summary>
/// Base of the small selector dialogs: a form with an enable box the derived dialog lays out and
/// reacts to.
/// </summary>
internal class LinkThemeForm : Form
{
    protected CheckBox EnableCheck;
}
