/// <summary>
/// Designer part of ComponentHolder (missing from the tree): bxxh is its InitializeComponent; the
/// controls come from ConfigurationControl, so it only names the control.
/// </summary>
internal sealed partial class ComponentHolder
{
	private void bxxh()
	{
		this.SuspendLayout();
		this.Name = "ComponentHolder";
		this.ResumeLayout(false);
	}
}
