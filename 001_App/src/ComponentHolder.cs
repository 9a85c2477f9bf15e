internal sealed partial class ComponentHolder : ConfigurationControl
{
	private System.ComponentModel.IContainer components;

	public ComponentHolder()
	{
		bxxh();
	}

	protected override void Dispose(bool disposing)
	{
		// The container's components are released only on an explicit dispose and only if a
		// container exists.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
