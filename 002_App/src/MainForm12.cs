internal sealed partial class MainForm12 : System.Windows.Forms.Form
{
	/// <summary>
	/// May be null, which Dispose checks before releasing the contained components.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label titleLabel;
	private System.Windows.Forms.Label messageLabel;
	private System.Windows.Forms.Button okButton;
	private System.Windows.Forms.Button cancelButton;
	private System.Windows.Forms.CheckBox optionCheckBox;
	private System.Windows.Forms.Label infoLabel;
	public MainForm12()
	{
		InitializeComponent();
	}
	protected override void Dispose(bool a)
	{
		// Contained components are released only on explicit disposal, not from a finalizer, while
		// the base form is disposed in both cases.
		if (a && components != null)
		{
			components.Dispose();
		}
		base.Dispose(a);
	}
}
