/*
 * Base user control for one holding. The parameterless constructor builds the layout, and the
 * holding-taking constructor chains to it, rejects null and stores the holding for subclasses to
 * read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ns2;
using ns60;

namespace ns20
{
	internal class HoldingControl : UserControl
	{
		public HoldingControl()
		{
			EditorUtilities.InitializeHoldingControl(this);
		}

		public HoldingControl(Holding holding) : this()
		{
			if (holding == null)
			{
				throw new ArgumentNullException();
			}
			this.Holding = holding;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected readonly Holding Holding;

		private IContainer components;

		/// <summary>
		/// Shared drawing resources created once per process: a pen of width 1.5, four gradient
		/// stop positions from 0 to 1, and a gradient colour.
		/// </summary>
		private static readonly Pen BorderPen = new Pen(Color.FromArgb(106, 112, 183), 1.5f);

		private static readonly float[] GradientStops = new float[]
		{
			0f,
			0.4f,
			0.6f,
			1f
		};

		private static readonly Color GradientColor = Color.FromArgb(174, 184, 240);
	}
}
