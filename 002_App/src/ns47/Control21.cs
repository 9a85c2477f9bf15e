/*
 * Displays one controller as a row in the reader form. The row holds a controller picker, an
 * action picker with risk warnings, and a status label. The owning form reads the resolved
 * Controller and the chosen Actions flags from each row. Building and binding the row are done by
 * EditorUtilities helpers.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ns60;
using EcuProtocol = ns15.EcuProtocol;
using ns27;
using ns62;

namespace ns47
{
	internal sealed class Control21 : UserControl
	{
		/// <summary>
		/// Per-row progress state; the reader resets every row to None when a read starts.
		/// </summary>
		public enum ItemStatus
		{
			None,
			Skipped,
			UnsupportedInterface,
			NotAuthorized,
			InProgress,
			Completed,
			Failed
		}

		/// <summary>
		/// Pairs a value with its display text. ToString returns the text, so a ComboBox shows the
		/// label while Value carries the data.
		/// </summary>
		internal struct LabeledValue<T>
		{
			public readonly T Value;

			private readonly string text;

			public LabeledValue(T value, string text)
			{
				Value = value;
				this.text = text;
			}

			public override string ToString()
			{
				return this.text;
			}
		}

		private bool isWriting;

		internal Device ModuleInfo;

		/// <summary>
		/// The resolved controller. While it is null, the reader refuses to start a read.
		/// </summary>
		internal EcuProtocol Controller;

		private bool isChecked;

		private Enum80 actions;

		/// <summary>
		/// Mask of action flags that show the risk warning when any of them is selected.
		/// </summary>
		internal Enum80 brickableActions;

		/// <summary>
		/// Mask of action flags that show the internet-required warning.
		/// </summary>
		internal Enum80 internetActions;

		private IContainer components;

		internal Label TitleLabel;

		internal Label ControllerLabel;

		internal TextBox NameTextBox;

		internal CheckBox BrickableCheckBox;

		internal Label StatusLabel;

		internal ComboBox ActionComboBox;

		internal CheckBox ShowAdvancedCheckBox;

		internal PictureBox LogoPictureBox;

		internal ComboBox ControllerComboBox;

		internal Label BrickableWarningLabel;

		internal Label InternetWarningLabel;

		/// <summary>
		/// Bitmaps keyed by protocol, using EcuProtocol's equality.
		/// </summary>
		internal readonly Dictionary<EcuProtocol, Bitmap> ImageCache = new Dictionary<EcuProtocol, Bitmap>();

		public Control21()
		{
			EditorUtilities.InitializeControllerRow(this);
		}

		public bool IsWriting
		{
			get
			{
				return this.isWriting;
			}
			set
			{
				this.isWriting = value;
			}
		}

		internal void OnControllerSelectionChanged(object sender, EventArgs e)
		{
			// A missing selection, or an item that is not an EcuProtocol, passes null to the
			// helper.
			EditorUtilities.SetRowController(this, (this.ControllerComboBox.SelectedItem as EcuProtocol));
		}

		public bool IsChecked
		{
			get
			{
				return this.isChecked;
			}
			internal set
			{
				this.isChecked = value;
			}
		}

		internal void OnActionSelectionChanged(object sender, EventArgs e)
		{
			if (this.ActionComboBox.SelectedItem == null)
			{
				this.Actions = default(Enum80);
			}
			else
			{
				// Items that are not LabeledValue<Enum80> map to the zero value, the same as no
				// selection.
				this.Actions = (this.ActionComboBox.SelectedItem is Control21.LabeledValue<Enum80>) ? ((Control21.LabeledValue<Enum80>)this.ActionComboBox.SelectedItem).Value : default(Enum80);
			}
			// A warning is shown when any selected action flag is in the risk mask. An empty
			// mask or an empty selection shows no warning.
			this.BrickableWarningLabel.Visible = (this.brickableActions != 0 && this.Actions != 0 && (this.brickableActions & this.Actions) != 0);
			// Example: with internetActions = A|B and a selected item carrying B, the AND gives B,
			// which is nonzero, so the label shows; an item carrying only C leaves it hidden.
			this.InternetWarningLabel.Visible = (this.internetActions != 0 && this.Actions != 0 && (this.internetActions & this.Actions) != 0);
		}

		public Enum80 Actions
		{
			get
			{
				return this.actions;
			}
			internal set
			{
				this.actions = value;
			}
		}

		internal void OnBrickableActionClick(object sender, EventArgs e)
		{
			// Only informs the user; the selected action stays as it is.
			MessageBox.Show("The action you have selected could render your vehicles controller in an unrecoverable state." + Environment.NewLine + Environment.NewLine + "This software has been developed to be as stable as possible, but we must warn you that the risk does exist. Please proceed with caution." + Environment.NewLine + Environment.NewLine + "Credits and Licenses will not be refunded or transfered for controllers that are bricked.", "Brickable Action Selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		internal void OnInternetActionClick(object sender, EventArgs e)
		{
			MessageBox.Show("The action you have selected requires an internet connection to complete.", "Internet Required Action Selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
