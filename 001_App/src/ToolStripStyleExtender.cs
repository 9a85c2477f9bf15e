/*
 * Designer extender that adds an EnableVSStyle property to ToolStrip controls. For each strip it
 * keeps a ToolStripState holding the strip, a style mode and a map from items to text.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

[ProvideProperty("EnableVSStyle", typeof(ToolStrip))]
internal sealed partial class ToolStripStyleExtender : Component, IExtenderProvider
{
	private sealed partial class ToolStripState
	{
		private readonly ToolStrip toolStrip;

		private StyleMode mode;

		private readonly Dictionary<ToolStripItem, string> itemTexts = new Dictionary<ToolStripItem, string>();

		public ToolStripState(ToolStrip strip)
		{
			// A null strip throws before any field is set.
			if (strip == null)
			{
				throw new ArgumentNullException(StringResolver2.tec(-1667195300));
			}
			toolStrip = strip;
			// For a MenuStrip only, dymq also runs during construction.
			if (toolStrip is MenuStrip)
			{
				dymq();
			}
		}
	}

	/// <summary>
	/// Keyed by strip reference, so each extended ToolStrip has at most one state.
	/// </summary>
	private readonly Dictionary<ToolStrip, ToolStripState> states = new Dictionary<ToolStrip, ToolStripState>();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ToolStripRenderer renderer;

	private IContainer components = null;

	public ToolStripStyleExtender()
	{
		InitializeComponent();
	}

	public ToolStripStyleExtender(IContainer container)
	{
		// The component is added to the container before initialization, so the container disposes
		// it along with its other components. A null container throws NullReferenceException.
		container.Add(this);
		InitializeComponent();
	}

	public bool CanExtend(object extendee)
	{
		// Only ToolStrip and its subclasses, MenuStrip among them, get the extended property.
		return extendee is ToolStrip;
	}

	protected override void Dispose(bool disposing)
	{
		// components is disposed only on an explicit dispose and only when it is not null.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
