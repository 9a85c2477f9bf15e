/*
 * Item browser that holds primary and secondary project models, an edit mode, a view mode and an
 * item callback, all set through plain setters. BuildSection turns a list of holdings from one
 * category into a Panel. It places labels and field controls one below another using a running
 * vertical offset, plus one control for each holding and each non-null model of every primary item
 * pair that contains a match. Layout handlers resize tab headers and ask EditorUtilities to
 * arrange sections when bounds change. A 100 ms timer drains PendingControls, and PanelsByKey
 * keeps panels per HoldingDetail so they can be disposed with the browser.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ns41
{
	internal sealed partial class Control9 : Control
	{
		internal ns15.ProjectModel GetPrimaryItems()
		{
			return this.primaryItems;
		}

		public void SetPrimaryItems(ns15.ProjectModel items)
		{
			this.primaryItems = items;
		}

		private ns15.ProjectModel GetSecondaryItems()
		{
			return this.secondaryItems;
		}

		public void SetSecondaryItems(ns15.ProjectModel items)
		{
			this.secondaryItems = items;
		}

		internal ns3.DisplaySettings.DisplayMode GetViewMode()
		{
			return this.viewMode;
		}

		public void SetViewMode(ns3.DisplaySettings.DisplayMode mode)
		{
			this.viewMode = mode;
		}

		private ns49.EditMode GetDisplayMode()
		{
			return this.displayMode;
		}

		public void SetDisplayMode(ns49.EditMode mode)
		{
			this.displayMode = mode;
		}

		private Action<ns2.Holding, ns15.DataModel> GetItemAction()
		{
			return this.itemAction;
		}

		public void SetItemAction(Action<ns2.Holding, ns15.DataModel> action)
		{
			this.itemAction = action;
		}

		public Control9()
		{
			// Scales sizes by the screen DPI. At 144 DPI the factor is 1.5, so TabHeight 20
			// becomes 30 and sectionWidth 224 becomes 336; at 96 DPI nothing changes.
			using (Graphics graphics = base.CreateGraphics())
			{
				if (Math.Abs(graphics.DpiX - 96f) > float.Epsilon)
				{
					this.TabHeight = (int)(this.TabHeight * (graphics.DpiX / 96f));
					this.sectionWidth = (int)(this.sectionWidth * (graphics.DpiX / 96f));
				}
			}
			// The timer starts at once and ticks every 100 ms for the life of the control.
			this.timer.Enabled = true;
			this.timer.Interval = 100;
			this.timer.Tick += this.OnTimerTick;
		}

		protected override void Dispose(bool disposing)
		{
			// After base disposal, panels stored in PanelsByKey that were not already disposed are
			// disposed here too.
			this.timer.Dispose();
			base.Dispose(disposing);
			foreach (KeyValuePair<App.Contracts.HoldingDetail, Panel> keyValuePair in this.PanelsByKey)
			{
				if (!keyValuePair.Value.IsDisposed)
				{
					keyValuePair.Value.Dispose();
				}
			}
		}

		internal Panel BuildSection(IList<ns2.Holding> items)
		{
			Panel panel = new Panel();
			// items must be non-empty, since items[0] supplies the panel's category tag and
			// heading.
			panel.Tag = items[0].category;
			// The panel is sectionWidth wide minus a scrollbar and starts at height 0; its height
			// becomes the final offset at the end.
			panel.Size = new Size(this.sectionWidth - SystemInformation.VerticalScrollBarWidth, 0);
			int num = 0;
			// Only a section made of a single Grid holding gets no underlined category heading,
			// because the grid fills the whole panel.
			if (items.Count != 1 || items[0].kind != ns2.Holding.ListItemKind.Grid)
			{
				Label label = new Label();
				label.AutoSize = true;
				label.Font = new Font("Verdana", 8.25f, FontStyle.Bold | FontStyle.Underline);
				label.Text = items[0].category.Name;
				label.Width = panel.Width;
				label.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
				label.UseMnemonic = false;
				panel.Controls.Add(label);
				// num is the running bottom offset; each later control is placed 3 pixels below
				// it.
				num += label.Height + 3;
			}
			// This control exists only to obtain a Graphics object for measuring captions and is
			// disposed after the loop.
			ns16.Control8 control = new ns16.Control8();
			Graphics graphics = control.CreateGraphics();
			Font font = new Font(Control.DefaultFont.FontFamily, Control.DefaultFont.Size * (graphics.DpiX / 96f), Control.DefaultFont.Style);
			// previous is the last table control, used to place tables side by side; any non-table
			// holding resets it, so the next table starts a new row.
			ns16.Control8 previous = null;
			foreach (ns2.Holding holding in items)
			{
				if (holding.kind == ns2.Holding.ListItemKind.Table)
				{
					// For each item pair, master and slave are both tried and null ones skipped. A
					// holding with n pairs can give 0 to 2n table controls, one per model that has
					// the table.
					foreach (ns7.ItemPair pair in this.GetPrimaryItems().ilist_0)
					{
						List<ns15.DataModel> list = new List<ns15.DataModel>();
						list.Add(pair.master);
						list.Add(pair.slave);
						foreach (ns15.DataModel model in list)
						{
							if (model != null)
							{
								ns45.DataSource source = ns60.EditorUtilities.FindTable(model, holding.id);
								if (source != null)
								{
									// The base model is the match for this model in the secondary
									// items, which are null in single-model mode.
									ns16.Control8 tableControl = new ns16.Control8(holding, model, source, this.GetDisplayMode(), ns60.EditorUtilities.FindMatchingModel(model, this.GetSecondaryItems()));
									SizeF sizeF = graphics.MeasureString(ns60.EditorUtilities.GetItemCaption(holding), font);
									tableControl.Width = panel.Width;
									// Width snaps to a third, half or two thirds of the panel. For
									// a 200-pixel panel, captions under 60 get 64, under 96 get
									// 98, under 131.33 get 131, and longer ones get 200.
									if (sizeF.Width < panel.Width / 3 - 6)
									{
										tableControl.Width = panel.Width / 3 - 2;
									}
									else if (sizeF.Width < panel.Width / 2 - 4)
									{
										tableControl.Width = panel.Width / 2 - 2;
									}
									else if (sizeF.Width < panel.Width / 1.5 - 2.0)
									{
										tableControl.Width = (int)(panel.Width / 1.5 - 2.0);
									}
									// The control joins the row if it fits with a 3-pixel gap.
									// With a 200-pixel panel and 64-wide tables, the second goes
									// at left 67, the third at 134, and the fourth
									// (134+64+3+64=265) starts a new row.
									if (previous != null && previous.Left + previous.Width + 3 + tableControl.Width <= panel.Width)
									{
										tableControl.Top = previous.Top;
										tableControl.Left = previous.Right + 3;
									}
									else
									{
										tableControl.Top = num + 3;
									}
									panel.Controls.Add(tableControl);
									// The offset follows the last control placed, so in a row it
									// takes that control's bottom.
									num = tableControl.Top + tableControl.Height;
									tableControl.SetAction(this.GetItemAction());
									previous = tableControl;
								}
							}
						}
					}
					continue;
				}
				previous = null;
				switch (holding.kind)
				{
				case ns2.Holding.ListItemKind.Header:
				{
					// Headers get 5 extra pixels above them unless they are first in the panel.
					if (num != 0)
					{
						num += 5;
					}
					Label label2 = new Label();
					label2.AutoSize = true;
					label2.Font = new Font("Verdana", 8.25f, FontStyle.Bold);
					label2.Text = holding.title;
					label2.Top = num + 3;
					label2.Width = panel.Width;
					panel.Controls.Add(label2);
					num = label2.Top + label2.Height;
					break;
				}
				case ns2.Holding.ListItemKind.Spacer:
					num += 5;
					break;
				case ns2.Holding.ListItemKind.Choice:
					foreach (ns7.ItemPair pair in this.GetPrimaryItems().ilist_0)
					{
						List<ns15.DataModel> list2 = new List<ns15.DataModel>();
						list2.Add(pair.master);
						list2.Add(pair.slave);
						foreach (ns15.DataModel model in list2)
						{
							if (model != null)
							{
								ns62.CardInfo card = ns60.EditorUtilities.FindCard(model, holding.id);
								if (card != null)
								{
									ComboControls.ComboFieldControl comboControl = new ComboControls.ComboFieldControl(holding, model, card, this.GetDisplayMode(), ns60.EditorUtilities.FindMatchingModel(model, this.GetSecondaryItems()));
									comboControl.Top = num + 3;
									comboControl.Width = panel.Width;
									panel.Controls.Add(comboControl);
									num = comboControl.Top + comboControl.Height;
									comboControl.SetAction(this.GetItemAction());
								}
							}
						}
					}
					break;
				case ns2.Holding.ListItemKind.Value:
					foreach (ns7.ItemPair pair in this.GetPrimaryItems().ilist_0)
					{
						List<ns15.DataModel> list3 = new List<ns15.DataModel>();
						list3.Add(pair.master);
						list3.Add(pair.slave);
						foreach (ns15.DataModel model in list3)
						{
							if (model != null)
							{
								ns34.FlagEntryB entry = ns60.EditorUtilities.FindFlagEntryB(model, holding.id);
								if (entry != null)
								{
									ns39.ValueFieldControl valueControl = new ns39.ValueFieldControl(holding, model, entry, this.GetDisplayMode(), ns60.EditorUtilities.FindMatchingModel(model, this.GetSecondaryItems()));
									valueControl.Top = num + 3;
									valueControl.Width = panel.Width;
									panel.Controls.Add(valueControl);
									num = valueControl.Top + valueControl.Height;
									valueControl.SetAction(this.GetItemAction());
								}
							}
						}
					}
					break;
				case ns2.Holding.ListItemKind.Grid:
					// A grid must be the only holding in its section, otherwise a plain Exception
					// is thrown.
					if (items.Count != 1)
					{
						throw new Exception();
					}
					foreach (ns7.ItemPair pair in this.GetPrimaryItems().ilist_0)
					{
						foreach (ns15.DataModel model in new List<ns15.DataModel> { pair.master, pair.slave })
						{
							if (model != null)
							{
								ns26.FlagEntryD entry = ns60.EditorUtilities.FindFlagEntryD(model, holding.id);
								if (entry != null)
								{
									// Only one grid control may exist, so a second model with a
									// matching entry throws here because the panel already has a
									// child.
									if (panel.Controls.Count != 0)
									{
										throw new Exception();
									}
									App.Validation.GridItemControl gridControl = new App.Validation.GridItemControl(holding, model, entry, this.GetDisplayMode(), ns60.EditorUtilities.FindMatchingModel(model, this.GetSecondaryItems()));
									gridControl.Dock = DockStyle.Fill;
									panel.Controls.Add(gridControl);
									// The grid does not advance num; with Dock.Fill the panel is
									// sized by its container rather than by the height set at the
									// end.
									panel.Dock = DockStyle.Fill;
									gridControl.SetAction(this.GetItemAction());
								}
							}
						}
					}
					break;
				case ns2.Holding.ListItemKind.Command:
					foreach (ns7.ItemPair pair in this.GetPrimaryItems().ilist_0)
					{
						List<ns15.DataModel> list4 = new List<ns15.DataModel>();
						list4.Add(pair.master);
						list4.Add(pair.slave);
						foreach (ns15.DataModel model in list4)
						{
							if (model != null)
							{
								ns37.ColumnInfo column = ns60.EditorUtilities.FindColumn(holding.id, model);
								if (column != null)
								{
									// Command controls receive no base model from the secondary
									// items.
									ns39.ValueInfoControl actionControl = new ns39.ValueInfoControl(holding, model, column, this.GetDisplayMode());
									actionControl.Top = num + 3;
									actionControl.Width = panel.Width;
									panel.Controls.Add(actionControl);
									num = actionControl.Top + actionControl.Height;
									actionControl.SetAction(this.GetItemAction());
								}
							}
						}
					}
					break;
				// Hidden holdings add nothing; any kind not listed throws NotSupportedException.
				case ns2.Holding.ListItemKind.Hidden:
					break;
				default:
					throw new NotSupportedException();
				}
			}
			graphics.Dispose();
			font.Dispose();
			control.Dispose();
			panel.Size = new Size(panel.Width, num);
			return panel;
		}

		internal void OnTabLayout(object sender, LayoutEventArgs e)
		{
			TabControl tabControl = e.AffectedControl as TabControl;
			if (tabControl != null && !(e.AffectedProperty != "Bounds"))
			{
				// Tabs split the width evenly after a 6-pixel margin: a 306-wide control with 3
				// pages gets 100-wide tabs. ItemSize is assigned only when it differs, which
				// avoids triggering another layout for no change.
				Size size = new Size((tabControl.Width - 6) / tabControl.TabPages.Count, this.TabHeight);
				if (!tabControl.ItemSize.Equals(size))
				{
					tabControl.ItemSize = size;
				}
			}
		}

		internal void OnTabPageLayout(object sender, LayoutEventArgs e)
		{
			TabPage tabPage = e.AffectedControl as TabPage;
			if (tabPage != null && !(e.AffectedProperty != "Bounds"))
			{
				// Only bounds changes on a tab page re-arrange its sections.
				ns60.EditorUtilities.ArrangeSections(this, tabPage);
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (levent.AffectedControl is Control9 && !(levent.AffectedProperty != "Bounds"))
			{
				// The browser re-arranges its own sections only when its own bounds change.
				ns60.EditorUtilities.ArrangeSections(this, this);
			}
		}

		private void OnTimerTick(object sender, EventArgs e)
		{
			// The timer is stopped while draining so a long drain cannot overlap the next tick.
			// Controls queued during processing are drained in the same pass.
			this.timer.Stop();
			while (this.PendingControls.Count > 0)
			{
				this.ProcessPendingControl(this.PendingControls.Dequeue());
			}
			this.timer.Start();
		}

		internal readonly int TabHeight = 20;

		private readonly int sectionWidth = 224;

		private ns15.ProjectModel primaryItems;

		private ns15.ProjectModel secondaryItems;

		private ns3.DisplaySettings.DisplayMode viewMode;

		private ns49.EditMode displayMode;

		private Action<ns2.Holding, ns15.DataModel> itemAction;

		private readonly Timer timer = new Timer();

		/// <summary>
		/// Section keys held by the browser alongside the panel map below.
		/// </summary>
		internal readonly IList<App.Contracts.HoldingDetail> TrackedKeys = new List<App.Contracts.HoldingDetail>();

		/// <summary>
		/// Panels built per section key; Dispose disposes every one not already disposed.
		/// </summary>
		internal readonly IDictionary<App.Contracts.HoldingDetail, Panel> PanelsByKey = new Dictionary<App.Contracts.HoldingDetail, Panel>();

		/// <summary>
		/// Controls waiting to be processed on the next timer tick, handled in the order they were
		/// queued.
		/// </summary>
		internal readonly Queue<Control> PendingControls = new Queue<Control>();
	}
}
