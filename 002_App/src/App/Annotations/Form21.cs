/*
 * Hosts a Control9 item browser and feeds it the primary and optional secondary project models,
 * the view and edit modes, and an item callback. LoadModel and ClearModel switch between
 * comparison with a secondary model and single-model display. Each one sets the model and mode,
 * saves the current section, clears the page view and shows that section's category page again.
 * Window moves are reported to EditorUtilities as unsettled at once and as settled after one
 * second with no further move. CreateParams adds or removes an extended window style according to
 * NoActivate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Annotations
{
	internal sealed partial class Form21 : Form, App.Validation.IDeviceSession
	{
		public Form21(ns15.ProjectModel primaryItems, ns3.DisplaySettings.DisplayMode viewMode, ns49.EditMode displayMode, ns15.ProjectModel secondaryItems)
		{
			// Only the primary model is required; secondaryItems may be null, which ClearModel
			// also passes.
			if (primaryItems == null)
			{
				throw new ArgumentNullException();
			}
			ns60.EditorUtilities.InitializeSourceForm(this);
			this.itemBrowser.SetPrimaryItems(primaryItems);
			this.itemBrowser.SetSecondaryItems(secondaryItems);
			this.itemBrowser.SetViewMode(viewMode);
			this.itemBrowser.SetDisplayMode(displayMode);
			// The browser stores this callback and passes it to every field control it builds
			// through SetAction.
			this.itemBrowser.SetItemAction(new Action<ns2.Holding, ns15.DataModel>(this.OpenItem));
			// One second of quiet after the last move before the move counts as settled.
			this.moveTimer.Interval = 1000;
			this.moveTimer.Tick += this.OnMoveTimerTick;
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// -1 means no style has been captured yet; the first read saves the base extended
				// style so it can be restored after NoActivate is cleared.
				if (this.originalExStyle == -1)
				{
					this.originalExStyle = createParams.ExStyle;
				}
				if (this.NoActivate)
				{
					// While NoActivate is true (its initial value), a fixed extended-style flag is
					// ORed in.
					createParams.ExStyle |= 134217728;
				}
				else
				{
					// Restores the captured style, which drops the flag added above.
					createParams.ExStyle = this.originalExStyle;
				}
				return createParams;
			}
		}

		protected override void OnMove(EventArgs e)
		{
			ns60.EditorUtilities.UpdateMoveState(this, false);
			base.OnMove(e);
			// Stop then Start restarts the countdown, so a burst of moves produces one tick, 1000
			// ms after the last move.
			this.moveTimer.Stop();
			this.moveTimer.Start();
		}

		private void OnMoveTimerTick(object sender, EventArgs e)
		{
			// Stopping first makes each settle report fire once instead of every second.
			this.moveTimer.Stop();
			ns60.EditorUtilities.UpdateMoveState(this, true);
		}

		public void LoadModel(ns15.ProjectModel source)
		{
			this.itemBrowser.SetSecondaryItems(source);
			// The model and mode are set before the section is captured and rebuilt, so the new
			// page is built with the new settings; the section is read before ClearPageView so it
			// can be shown again.
			this.itemBrowser.SetDisplayMode(ns49.EditMode.const_1);
			App.Contracts.HoldingDetail selected = ns60.EditorUtilities.GetCurrentSection(this.itemBrowser);
			ns60.EditorUtilities.ClearPageView(this.itemBrowser);
			ns41.Control9 browser = this.itemBrowser;
			App.Contracts.HoldingDetail detail = ns60.EditorUtilities.GetCategoryPage(selected);
			ns60.EditorUtilities.ShowPage(detail, browser, selected);
		}

		public void ApplyMode(ns49.EditMode mode)
		{
			ns60.EditorUtilities.ApplyEditMode(this.itemBrowser, mode);
		}

		/// <summary>
		/// Returns to single-file mode and rebuilds the sections in the same order as
		/// LoadModel, keeping the selection.
		/// </summary>
		public void ClearModel()
		{
			this.itemBrowser.SetSecondaryItems(null);
			this.itemBrowser.SetDisplayMode(ns49.EditMode.const_0);
			App.Contracts.HoldingDetail selected = ns60.EditorUtilities.GetCurrentSection(this.itemBrowser);
			ns60.EditorUtilities.ClearPageView(this.itemBrowser);
			ns41.Control9 browser = this.itemBrowser;
			App.Contracts.HoldingDetail detail = ns60.EditorUtilities.GetCategoryPage(selected);
			ns60.EditorUtilities.ShowPage(detail, browser, selected);
		}

		protected override void Dispose(bool disposing)
		{
			// components is only created when the form holds designer components, so it can be
			// null here.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;

		internal ns41.Control9 itemBrowser;

		internal TextBox SearchBox;

		internal Label StatusLabel;

		private readonly Timer moveTimer = new Timer();

		private int originalExStyle = -1;

		internal bool NoActivate = true;

		internal readonly Dictionary<string, Icon> IconCache = new Dictionary<string, Icon>();
	}
}
