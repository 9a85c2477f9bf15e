/*
 * Represents one table-type holding of one data model inside a browser section, with a clickable
 * title. When the holding is relevant, the constructor builds a baseline calculation from the base
 * model and records whether the current calculation has the same size. IsActive rebuilds the
 * current grid on each call and compares its values with that baseline. A left-button press and
 * release on the title opens the matching MDI child form, or brings an open one to the front. All
 * instances share one static context menu, and its Opening handler records the clicked control in
 * menuOwner for the menu commands to act on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ns16
{
	internal sealed class Control8 : ns26.ItemControl
	{
		/// <summary>
		/// Builds the shared menu once per process. OnMenuOpening finds entries by position: 0
		/// Copy, 2 Undo Changes, 4 Favorites. Reordering or inserting items breaks those lookups.
		/// </summary>
		static Control8()
		{
			Control8.itemMenu.SuspendLayout();
			Control8.itemMenu.Items.Add("Copy", new Icon(ns60.EditorUtilities.GetCopyIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += Control8.MenuHandlers.Instance.CopyItem;
			Control8.itemMenu.Items.Add(new ToolStripSeparator());
			Control8.itemMenu.Items.Add("Undo Changes", new Icon(ns60.EditorUtilities.GetUndoChangesIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += Control8.MenuHandlers.Instance.UndoChanges;
			Control8.itemMenu.Items.Add(new ToolStripSeparator());
			// The Favorites submenu holds Add at index 0 and Remove at index 1, in the order
			// OnMenuOpening expects.
			ToolStripItem favorites = Control8.itemMenu.Items.Add("Favorites", new Icon(ns60.EditorUtilities.GetFavoritesIcon(), SystemInformation.SmallIconSize).ToBitmap());
			((ToolStripMenuItem)favorites).DropDownItems.Add("Add to Favorites", new Icon(ns60.EditorUtilities.GetAddToFavoritesIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += Control8.MenuHandlers.Instance.AddFavorite;
			((ToolStripMenuItem)favorites).DropDownItems.Add("Remove from Favorites", new Icon(ns60.EditorUtilities.GetRemoveFromFavoritesIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += Control8.MenuHandlers.Instance.RemoveFavorite;
			Control8.itemMenu.Opening += Control8.MenuHandlers.Instance.OnMenuOpening;
			Control8.itemMenu.Closing += Control8.MenuHandlers.Instance.OnMenuClosing;
			Control8.itemMenu.ResumeLayout(false);
		}

		/// <summary>
		/// Used by Control9.BuildSection only as a throwaway source of a Graphics object for
		/// measuring captions.
		/// </summary>
		public Control8()
		{
			ns60.EditorUtilities.InitializeItemControl(this);
		}

		/// <summary>
		/// Single-model form: edit mode const_0 and no base model to compare against.
		/// </summary>
		public Control8(ns2.Holding holding, ns15.DataModel model, ns45.DataSource options) : this(holding, model, options, ns49.EditMode.const_0, null)
		{
		}

		public Control8(ns2.Holding holding, ns15.DataModel model, ns45.DataSource options, ns49.EditMode mode, ns15.DataModel baseModel) : base(holding, model, mode, baseModel)
		{
			// Only options is checked here; holding and model go to the base constructor
			// unchecked.
			if (options == null)
			{
				throw new ArgumentNullException();
			}
			ns60.EditorUtilities.InitializeItemControl(this);
			this.TitleLabel.Text = ns60.EditorUtilities.GetItemCaption(this.item);
			this.TitleLabel.MouseEnter += this.OnTitleMouseEnter;
			this.TitleLabel.MouseLeave += this.OnTitleMouseLeave;
			this.TitleLabel.MouseDown += this.OnTitleMouseDown;
			this.TitleLabel.MouseUp += this.OnTitleMouseUp;
			this.TitleLabel.ContextMenuStrip = Control8.itemMenu;
			this.ViewOptions = options;
			if (this.isRelevant)
			{
				try
				{
					// If either build throws NotSupportedException, baseCalculation stays null and
					// statusMatches stays false, so HasMatchingStatus reports no match.
					this.baseCalculation = ns60.EditorUtilities.BuildComparisonTableGrid(false, holding, this.baseContext);
					ns3.Calculation<object, object> calculation = ns60.EditorUtilities.BuildTableGrid(this.context, options, this.item, false);
					this.statusMatches = calculation.HasSameSize(this.baseCalculation);
				}
				catch (NotSupportedException)
				{
				}
			}
		}

		protected internal override void OnHoverLeave()
		{
			// Acts only if a hover was begun, so a release without an earlier press does nothing.
			if (!this.IsHovered())
			{
				return;
			}
			base.OnHoverLeave();
			// The form opens only if the mouse is still over the control at release, so dragging
			// off the control before releasing cancels the open.
			if (this.ClientRectangle.Contains(base.PointToClient(Control.MousePosition)) && this.ParentForm != null)
			{
				// Only children that are Form15 instances are compared, on both table and model;
				// the first match is raised instead of opening another form.
				foreach (Form form in this.ParentForm.MdiParent.MdiChildren)
				{
					if (form is ns3.Form15 && (form as ns3.Form15).Table == this.item && (form as ns3.Form15).Model == this.context)
					{
						form.BringToFront();
						return;
					}
				}
				Form form2;
				// The data source's formKind decides which form class displays the table; const_19
				// and const_20 have their own classes and every other kind uses Form15.
				if (this.ViewOptions.formKind == ns0.ItemFormKind.const_19)
				{
					form2 = new ns30.Form16(this.item, this.context, this.ViewOptions, this.mode, this.baseContext);
				}
				else if (this.ViewOptions.formKind == ns0.ItemFormKind.const_20)
				{
					form2 = new ns10.Form17(this.item, this.context, this.ViewOptions, this.mode, this.baseContext);
				}
				else
				{
					form2 = new ns3.Form15(this.item, this.context, this.ViewOptions, this.mode, this.baseContext);
				}
				form2.MdiParent = this.ParentForm.MdiParent;
				form2.Show();
			}
		}

		protected override bool IsSelectable()
		{
			bool result;
			// CanSelect returns selectability and an out flag. When the flag is false the control
			// hides itself, which also happens when the context menu opens because OnMenuOpening
			// calls this method.
			bool flag = this.context.CanSelect(this.ViewOptions, out result);
			if (!result)
			{
				base.Visible = false;
			}
			return flag;
		}

		protected override bool HasMatchingStatus()
		{
			return this.statusMatches;
		}

		protected override bool IsActive()
		{
			// Rebuilds the grid on every call and compares values with the baseline. The
			// constructor compares only sizes through HasSameSize.
			return !ns60.EditorUtilities.BuildTableGrid(this.context, this.ViewOptions, this.item, false).ValueEquals(this.baseCalculation);
		}

		protected override void Dispose(bool disposing)
		{
			// The menu is static and shared by every instance, so it is detached from the label
			// here rather than disposed.
			this.TitleLabel.ContextMenuStrip = null;
			if (disposing && this.Components != null)
			{
				this.Components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void OnTitleMouseEnter(object sender, EventArgs e)
		{
			ns60.EditorUtilities.BeginHover(this);
		}

		private void OnTitleMouseLeave(object sender, EventArgs e)
		{
			ns60.EditorUtilities.EndHover(this);
		}

		private void OnTitleMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.OnHoverEnter();
			}
		}

		private void OnTitleMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.OnHoverLeave();
			}
		}

		/// <summary>
		/// Set on each menu opening and read by every menu handler; it stays null until the menu
		/// first opens.
		/// </summary>
		private static Control8 menuOwner;

		private static readonly ContextMenuStrip itemMenu = new ContextMenuStrip();

		internal readonly ns45.DataSource ViewOptions;

		private readonly ns3.Calculation<object, object> baseCalculation;

		private readonly bool statusMatches;

		internal IContainer Components;

		internal Label TitleLabel;

		private sealed class MenuHandlers
		{
			internal void CopyItem(object sender, EventArgs e)
			{
				ns60.EditorUtilities.CopyItem(Control8.menuOwner);
			}

			internal void UndoChanges(object sender, EventArgs e)
			{
				ns60.EditorUtilities.UndoChanges(Control8.menuOwner.context, Control8.menuOwner.ViewOptions);
				Control8.menuOwner.Refresh();
			}

			internal void AddFavorite(object sender, EventArgs e)
			{
				ns60.EditorUtilities.AddToFavorites(Control8.menuOwner);
			}

			internal void RemoveFavorite(object sender, EventArgs e)
			{
				ns60.EditorUtilities.RemoveFromFavorites(Control8.menuOwner);
			}

			internal void OnMenuOpening(object sender, CancelEventArgs e)
			{
				// SourceControl is the TitleLabel the menu is attached to; its Parent is the
				// owning Control8.
				Control8.menuOwner = ((sender as ContextMenuStrip).SourceControl.Parent as Control8);
				(sender as ContextMenuStrip).Items[2].Enabled = ((sender as ContextMenuStrip).SourceControl.Parent as Control8).IsSelectable();
				ToolStripMenuItem toolStripMenuItem = (sender as ContextMenuStrip).Items[4] as ToolStripMenuItem;
				// Exactly one of Add and Remove is enabled, depending on whether the item is
				// already a favorite.
				toolStripMenuItem.DropDownItems[0].Enabled = !ns60.EditorUtilities.IsFavorite(Control8.menuOwner);
				toolStripMenuItem.DropDownItems[1].Enabled = ns60.EditorUtilities.IsFavorite(Control8.menuOwner);
			}

			internal void OnMenuClosing(object sender, ToolStripDropDownClosingEventArgs e)
			{
				// Ends the hover state begun on mouse enter, because the menu can close after the
				// mouse has left the title.
				ns60.EditorUtilities.EndHover(Control8.menuOwner);
			}

			/// <summary>
			/// A single handler instance, so the static constructor subscribes each event once.
			/// </summary>
			public static readonly Control8.MenuHandlers Instance = new Control8.MenuHandlers();
		}
	}
}
