using System;

/// <summary>
/// The part of SettingsPanel that shows its template (missing from the tree, written from the
/// constructor and the fields): duai() fills the rows, and an edit of the source while they are not
/// being filled marks the panel changed.
/// </summary>
internal sealed partial class SettingsPanel
{
    private void duai()
    {
        isUpdating = true;
        label2.Text = template.GetName();
        label4.Text = template.GetCode();
        valueTextBox.Text = template.GetSource();
        isUpdating = false;
    }

    private void OnValueTextChanged(object sender, EventArgs e)
    {
        if (!isUpdating)
        {
            hasChanges = true;
        }
    }
}
