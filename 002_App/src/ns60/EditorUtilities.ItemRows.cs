using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the layouts of the item rows the category
	/// pages, the navigator and the favorites show.
	/// </summary>
	internal static partial class EditorUtilities
	{
		internal static void InitializeChoiceRow(ComboControls.ComboFieldControl control)
		{
			control.SuspendLayout();
			control.TitleLabel = NewRowTitle(control, 110);
			control.ValueComboBox = new ComboBox();
			control.ValueComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			control.ValueComboBox.Location = new Point(114, 1);
			control.ValueComboBox.Size = new Size(108, 21);
			control.ValueComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			control.ValueComboBox.SelectedIndexChanged += control.OnSelectionChanged;
			control.TitleLabel.MouseDown += control.FocusOnClick;
			control.Controls.Add(control.ValueComboBox);
			control.ResumeLayout(false);
		}

		internal static void InitializeValueRow(ns39.ValueFieldControl control)
		{
			control.SuspendLayout();
			control.TitleLabel = NewRowTitle(control, 110);
			control.ValueTextBox = new TextBox();
			control.ValueTextBox.Location = new Point(114, 1);
			control.ValueTextBox.Size = new Size(70, 20);
			control.ValueTextBox.TextAlign = HorizontalAlignment.Right;
			control.ValueTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			control.ValueTextBox.Leave += control.CommitPendingChange;
			control.ValueTextBox.TextChanged += control.OnValueTextChanged;
			control.TitleLabel.MouseDown += control.SelectTextOnClick;
			control.EditLink = new LinkLabel();
			control.EditLink.Location = new Point(188, 4);
			control.EditLink.Size = new Size(34, 16);
			control.EditLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			control.EditLink.MouseClick += control.CycleToNextItem;
			control.Controls.Add(control.ValueTextBox);
			control.Controls.Add(control.EditLink);
			control.ResumeLayout(false);
		}

		internal static void InitializeCommandRow(ns39.ValueInfoControl control)
		{
			control.SuspendLayout();
			control.titleLabel = NewRowTitle(control, 140);
			control.actionButton = NewButton("Run", 146, 1, DialogResult.None);
			control.actionButton.Size = new Size(76, 22);
			control.actionButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			control.actionButton.Click += control.OnActionClick;
			control.detailLabel = NewLabel(2, 26, 220, 16);
			control.detailLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			control.Controls.Add(control.actionButton);
			control.Controls.Add(control.detailLabel);
			control.Size = new Size(224, 44);
			control.ResumeLayout(false);
		}

		internal static void InitializeItemControl(ns16.Control8 control)
		{
			if (control.TitleLabel != null)
			{
				return;
			}
			control.SuspendLayout();
			control.TitleLabel = NewRowTitle(control, 220);
			control.TitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			control.TitleLabel.Cursor = Cursors.Hand;
			control.ResumeLayout(false);
		}
			/// <summary>
		/// The row that shows the item for the controller, by the item's kind, or null when the
		/// controller doesn't define it (or the kind has no row).
		/// </summary>
		internal static Control CreateItemRow(ns2.Holding holding, ns15.DataModel model, ns49.EditMode mode, ns15.DataModel baseModel)
		{
			switch (holding.kind)
			{
			case ns2.Holding.ListItemKind.Table:
			{
				ns45.DataSource source = FindTable(model, holding.id);
				return source == null ? null : new ns16.Control8(holding, model, source, mode, baseModel);
			}
			case ns2.Holding.ListItemKind.Choice:
			{
				ns62.CardInfo card = FindCard(model, holding.id);
				return card == null ? null : new ComboControls.ComboFieldControl(holding, model, card, mode, baseModel);
			}
			case ns2.Holding.ListItemKind.Value:
			{
				ns34.FlagEntryB entry = FindFlagEntryB(model, holding.id);
				return entry == null ? null : new ns39.ValueFieldControl(holding, model, entry, mode, baseModel);
			}
			case ns2.Holding.ListItemKind.Grid:
			{
				ns26.FlagEntryD entry = FindFlagEntryD(model, holding.id);
				return entry == null ? null : new App.Validation.GridItemControl(holding, model, entry, mode, baseModel);
			}
			case ns2.Holding.ListItemKind.Command:
			{
				ns37.ColumnInfo column = FindColumn(holding.id, model);
				return column == null ? null : new ns39.ValueInfoControl(holding, model, column, mode);
			}
			default:
				return null;
			}
		}

		/// <summary>
		/// Empties the view: its sections (and the tabs holding them) go, and it shows no page.
		/// </summary>
		internal static void ClearPageView(ns41.Control9 view)
		{
			view.SuspendLayout();
			for (int i = view.Controls.Count - 1; i >= 0; i--)
			{
				Control control = view.Controls[i];
				view.Controls.RemoveAt(i);
				control.Dispose();
			}
			foreach (Panel panel in view.PanelsByKey.Values)
			{
				if (!panel.IsDisposed)
				{
					panel.Dispose();
				}
			}
			view.PanelsByKey.Clear();
			view.TrackedKeys.Clear();
			view.PendingControls.Clear();
			view.ShownPage = null;
			view.SelectedSection = null;
			view.ResumeLayout(false);
		}

		/// <summary>
		/// True when the category is the page or is filed below it.
		/// </summary>
		private static bool IsOnPage(App.Contracts.HoldingDetail category, App.Contracts.HoldingDetail page)
		{
			return category.Name == page.Name || category.Name.StartsWith(page.Name + "/", StringComparison.Ordinal);
		}

		/// <summary>
		/// Shows a page: one section per category on it (in the order the items come), each
		/// with the category's items, a grid item always in a section of its own. In the
		/// second view mode each section gets a tab. Categories none of whose items the tune
		/// defines are left out.
		/// </summary>
		internal static void BuildPageSections(ns41.Control9 view, App.Contracts.HoldingDetail page)
		{
			List<List<ns2.Holding>> groups = new List<List<ns2.Holding>>();
			Dictionary<string, List<ns2.Holding>> byCategory = new Dictionary<string, List<ns2.Holding>>();
			foreach (ns2.Holding holding in App.Requests.PageNodeRegistry.pages)
			{
				if (!IsOnPage(holding.category, page))
				{
					continue;
				}
				List<ns2.Holding> group;
				if (holding.kind == ns2.Holding.ListItemKind.Grid)
				{
					groups.Add(new List<ns2.Holding> { holding });
					continue;
				}
				if (!byCategory.TryGetValue(holding.category.Name, out group))
				{
					group = new List<ns2.Holding>();
					byCategory[holding.category.Name] = group;
					groups.Add(group);
				}
				group.Add(holding);
			}
			view.SuspendLayout();
			TabControl tabs = null;
			if (view.GetViewMode() == ns3.DisplaySettings.DisplayMode.const_2)
			{
				tabs = new TabControl();
				tabs.Dock = DockStyle.Fill;
				tabs.SizeMode = TabSizeMode.Fixed;
				tabs.Layout += view.OnTabLayout;
				view.Controls.Add(tabs);
			}
			foreach (List<ns2.Holding> group in groups)
			{
				if (!GroupIsDefined(view, group))
				{
					continue;
				}
				Panel panel = view.BuildSection(group);
				App.Contracts.HoldingDetail key = group[0].category;
				view.PanelsByKey[key] = panel;
				view.TrackedKeys.Add(key);
				if (tabs != null)
				{
					IList<string> path = GetCategoryPath(key);
					TabPage tab = new TabPage(path.Count == 0 ? key.Name : path[path.Count - 1]);
					tab.AutoScroll = true;
					tab.Layout += view.OnTabPageLayout;
					tab.Controls.Add(panel);
					tabs.TabPages.Add(tab);
				}
				else
				{
					view.Controls.Add(panel);
				}
			}
			view.ShownPage = page;
			view.ResumeLayout(true);
			if (tabs == null)
			{
				ArrangeSections(view, view);
			}
		}

		private static bool GroupIsDefined(ns41.Control9 view, List<ns2.Holding> group)
		{
			foreach (ns2.Holding holding in group)
			{
				foreach (ns7.ItemPair pair in view.GetPrimaryItems().ilist_0)
				{
					if ((pair.master != null && HasItem(pair.master, holding.id)) || (pair.slave != null && HasItem(pair.slave, holding.id)))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Places the sections the container holds in columns: down a column until the next
		/// would pass the bottom, then on to the next column, 3 px apart. A section that fills
		/// its container (a grid) is left to its docking.
		/// </summary>
		internal static void ArrangeSections(ns41.Control9 view, Control container)
		{
			int left = 0;
			int top = 0;
			int columnWidth = 0;
			foreach (App.Contracts.HoldingDetail key in view.TrackedKeys)
			{
				Panel panel;
				if (!view.PanelsByKey.TryGetValue(key, out panel) || panel.Parent != container || panel.Dock == DockStyle.Fill)
				{
					continue;
				}
				if (top != 0 && top + panel.Height > container.ClientSize.Height)
				{
					left += columnWidth + 3;
					top = 0;
					columnWidth = 0;
				}
				panel.Location = new Point(left, top);
				top += panel.Height + 3;
				columnWidth = Math.Max(columnWidth, panel.Width);
			}
		}

		/// <summary>
		/// The section last brought into view, else the first section shown, else the page.
		/// </summary>
		internal static App.Contracts.HoldingDetail GetCurrentSection(ns41.Control9 view)
		{
			if (view.SelectedSection != null)
			{
				return view.SelectedSection;
			}
			return view.TrackedKeys.Count != 0 ? view.TrackedKeys[0] : view.ShownPage;
		}

		/// <summary>
		/// Shows the page in place of what the view showed and brings the section of the
		/// category into view (its tab, in the second view mode).
		/// </summary>
		internal static void ShowPage(App.Contracts.HoldingDetail page, ns41.Control9 view, App.Contracts.HoldingDetail detail)
		{
			if (page == null)
			{
				return;
			}
			ClearPageView(view);
			BuildPageSections(view, page);
			if (detail == null)
			{
				return;
			}
			foreach (App.Contracts.HoldingDetail key in view.TrackedKeys)
			{
				if (key.Name == detail.Name)
				{
					Panel panel = view.PanelsByKey[key];
					TabPage tab = panel.Parent as TabPage;
					if (tab != null)
					{
						((TabControl)tab.Parent).SelectedTab = tab;
					}
					view.SelectedSection = key;
					return;
				}
			}
		}

		/// <summary>
		/// Gives the view the display mode; its rows take it through the view's queue.
		/// </summary>
		internal static void ApplyEditMode(ns41.Control9 view, ns49.EditMode mode)
		{
			view.SetDisplayMode(mode);
			foreach (Panel panel in view.PanelsByKey.Values)
			{
				foreach (Control control in panel.Controls)
				{
					if (control is ns26.ItemControl)
					{
						view.PendingControls.Enqueue(control);
					}
				}
			}
		}

		internal static void InitializeItemNavigator(ns27.HoldingExplorerForm form)
		{
			form.Components = new System.ComponentModel.Container();
			form.SplitContainer = new SplitContainer();
			form.NavigationTree = new TreeView();
			form.DetailsView = new ns41.Control9();
			form.NameBox = new TextBox();
			form.NodeImages = new ImageList(form.Components);
			form.MainToolStrip = new ToolStrip();
			form.ToolButton0 = new ToolStripButton("Expand All");
			form.ToolButton1 = new ToolStripButton("Collapse All");
			form.SecondaryToolStrip = new ToolStrip();
			ToolStripButton[] keyButtons = new ToolStripButton[14];
			for (int i = 0; i < keyButtons.Length; i++)
			{
				keyButtons[i] = new ToolStripButton(i.ToString(System.Globalization.CultureInfo.InvariantCulture));
				keyButtons[i].CheckOnClick = true;
				keyButtons[i].Click += form.OnRefreshRequested;
			}
			form.ToolButton2 = keyButtons[0];
			form.ToolButton3 = keyButtons[1];
			form.ToolButton4 = keyButtons[2];
			form.ToolButton5 = keyButtons[3];
			form.ToolButton6 = keyButtons[4];
			form.ToolButton7 = keyButtons[5];
			form.ToolButton8 = keyButtons[6];
			form.ToolButton9 = keyButtons[7];
			form.ToolButton10 = keyButtons[8];
			form.ToolButton11 = keyButtons[9];
			form.ToolButton12 = keyButtons[10];
			form.ToolButton13 = keyButtons[11];
			form.ToolButton14 = keyButtons[12];
			form.ToolButton15 = keyButtons[13];
			form.ExpertModeButton = new ToolStripButton("Expert");
			form.FilterBox = new TextBox();
			form.StatusLabel = new Label();
			form.SuspendLayout();
			form.NodeImages.ImageSize = new Size(16, 16);
			form.NodeImages.Images.Add(new Bitmap(16, 16));
			form.ToolButton0.Click += form.ExpandTree;
			form.ToolButton1.Click += form.CollapseTree;
			form.MainToolStrip.Items.AddRange(new ToolStripItem[] { form.ToolButton0, form.ToolButton1 });
			form.MainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			form.ExpertModeButton.CheckOnClick = true;
			form.ExpertModeButton.Click += form.OnRefreshRequested;
			form.SecondaryToolStrip.Items.AddRange(keyButtons);
			form.SecondaryToolStrip.Items.Add(form.ExpertModeButton);
			form.SecondaryToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			form.FilterBox.Dock = DockStyle.Top;
			form.FilterBox.TextChanged += form.OnReloadRequested;
			form.FilterBox.Enter += form.SelectFilterText;
			form.NavigationTree.Dock = DockStyle.Fill;
			form.NavigationTree.ImageList = form.NodeImages;
			form.NavigationTree.HideSelection = false;
			form.NavigationTree.AfterSelect += form.OnNodeSelected;
			form.StatusLabel.Dock = DockStyle.Bottom;
			form.StatusLabel.Height = 18;
			form.NameBox.Dock = DockStyle.Top;
			form.NameBox.ReadOnly = true;
			form.DetailsView.Dock = DockStyle.Fill;
			form.SplitContainer.Dock = DockStyle.Fill;
			form.SplitContainer.Panel1.Controls.Add(form.NavigationTree);
			form.SplitContainer.Panel1.Controls.Add(form.FilterBox);
			form.SplitContainer.Panel1.Controls.Add(form.StatusLabel);
			form.SplitContainer.Panel2.Controls.Add(form.DetailsView);
			form.SplitContainer.Panel2.Controls.Add(form.NameBox);
			form.Controls.Add(form.SplitContainer);
			form.Controls.Add(form.SecondaryToolStrip);
			form.Controls.Add(form.MainToolStrip);
			form.Text = "Navigator";
			form.ClientSize = new Size(720, 480);
			form.ShowIcon = false;
			if (GetDisplaySettings().navigatorSplitterDistance > 0)
			{
				form.SplitContainer.SplitterDistance = GetDisplaySettings().navigatorSplitterDistance;
			}
			else
			{
				form.SplitContainer.SplitterDistance = 240;
			}
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		internal static void InitializeSourceForm(App.Annotations.Form21 form)
		{
			form.itemBrowser = new ns41.Control9();
			form.SearchBox = new TextBox();
			form.StatusLabel = new Label();
			form.SuspendLayout();
			form.itemBrowser.Dock = DockStyle.Fill;
			form.SearchBox.Dock = DockStyle.Top;
			form.StatusLabel.Dock = DockStyle.Bottom;
			form.StatusLabel.Height = 18;
			form.Controls.Add(form.itemBrowser);
			form.Controls.Add(form.SearchBox);
			form.Controls.Add(form.StatusLabel);
			form.ClientSize = new Size(700, 480);
			form.ShowIcon = false;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>
		/// While the window moves it shows through; once it has stood still it is solid again.
		/// </summary>
		internal static void UpdateMoveState(App.Annotations.Form21 form, bool settled)
		{
			form.Opacity = settled ? 1.0 : 0.85;
		}

		internal static void InitializeFavoritesForm(ns2.SessionItemsForm form)
		{
			form.panel = new Panel();
			form.SuspendLayout();
			form.panel.Dock = DockStyle.Fill;
			form.panel.AutoScroll = true;
			form.Controls.Add(form.panel);
			form.Text = "Favorites";
			form.ClientSize = new Size(260, 400);
			form.ShowIcon = false;
			form.ResumeLayout(false);
		}

		/// <summary>
		/// Removes the favorites' rows, before they are built again.
		/// </summary>
		internal static void ClearFavoriteRows(ns2.SessionItemsForm form)
		{
			for (int i = form.panel.Controls.Count - 1; i >= 0; i--)
			{
				Control row = form.panel.Controls[i];
				form.panel.Controls.RemoveAt(i);
				row.Dispose();
			}
		}
			/// <summary>
		/// Copies the row's table to the clipboard as text; a clipboard that can't be had leaves
		/// it as it was.
		/// </summary>
		internal static void CopyItem(ns16.Control8 control)
		{
			try
			{
				Clipboard.SetText(TableText(control.context, control.ViewOptions));
			}
			catch (System.Runtime.InteropServices.ExternalException)
			{
			}
		}
			// ---- the choice row ----

		/// <summary>
		/// The name of the choice's setting as it stands (or as the tune was opened); the stored
		/// number itself when no name is given for it.
		/// </summary>
		internal static string GetChoiceText(ns15.DataModel model, ns62.CardInfo card, bool original)
		{
			uint stored = ns15.DataModel.ReadNumber(original ? model.originalDevice : model.device, card.Address, card.ByteCount);
			foreach (KeyValuePair<uint, string> choice in card.Choices)
			{
				if (choice.Key == stored)
				{
					return choice.Value;
				}
			}
			return stored.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The setting's name in the comparison model.
		/// </summary>
		internal static string GetComparisonChoiceText(ns15.DataModel model, int itemId)
		{
			return GetChoiceText(model, FindCard(model, itemId), false);
		}

		/// <summary>
		/// True when the setting differs from the tune as it was opened.
		/// </summary>
		internal static bool IsChoiceChanged(ns15.DataModel model, ns62.CardInfo card)
		{
			return GetChoiceText(model, card, false) != GetChoiceText(model, card, true);
		}

		/// <summary>
		/// Shows the setting: with fill the list takes the choice's names (and the stored number
		/// where it has none), the one standing is selected; in the comparison's mode the
		/// comparison's setting is shown and can't be changed. With repaint the row is drawn anew.
		/// </summary>
		internal static void UpdateChoiceDisplay(ComboControls.ComboFieldControl control, bool fill, bool repaint)
		{
			string shown = control.mode == ns49.EditMode.const_2 && control.isRelevant ? control.OriginalValue : GetChoiceText(control.context, control.Cell, false);
			control.Updating = true;
			if (fill)
			{
				control.ValueComboBox.Items.Clear();
				foreach (KeyValuePair<uint, string> choice in control.Cell.Choices)
				{
					control.ValueComboBox.Items.Add(choice.Value);
				}
			}
			if (!control.ValueComboBox.Items.Contains(shown))
			{
				control.ValueComboBox.Items.Add(shown);
			}
			control.ValueComboBox.SelectedItem = shown;
			control.LastIndex = control.ValueComboBox.SelectedIndex;
			control.ValueComboBox.Enabled = !(control.mode == ns49.EditMode.const_2 && control.isRelevant);
			control.Updating = false;
			if (repaint)
			{
				control.Refresh();
			}
		}

		internal static void CopyChoice(ComboControls.ComboFieldControl control)
		{
			SetClipboardText(control.ValueComboBox.Text);
		}

		/// <summary>
		/// Takes the clipboard's name as the setting, where the choice offers it.
		/// </summary>
		internal static void PasteChoice(ComboControls.ComboFieldControl control)
		{
			string name = GetClipboardText();
			if (name != null && control.ValueComboBox.Items.Contains(name))
			{
				control.ValueComboBox.SelectedItem = name;
			}
		}

		/// <summary>
		/// True when the clipboard holds a name the choice offers.
		/// </summary>
		internal static bool CanPasteChoice(ComboControls.ComboFieldControl control)
		{
			string name = GetClipboardText();
			return name != null && control.Cell.Choices.Exists(choice => choice.Value == name);
		}

		/// <summary>
		/// Puts the setting back as the tune was opened.
		/// </summary>
		internal static void UndoChanges(ns62.CardInfo card, ns15.DataModel model)
		{
			ns15.DataModel.WriteNumber(model.device, card.Address, card.ByteCount, ns15.DataModel.ReadNumber(model.originalDevice, card.Address, card.ByteCount));
		}

		private static void SetClipboardText(string text)
		{
			try
			{
				Clipboard.SetText(string.IsNullOrEmpty(text) ? " " : text);
			}
			catch (System.Runtime.InteropServices.ExternalException)
			{
			}
		}

		private static string GetClipboardText()
		{
			try
			{
				return Clipboard.ContainsText() ? Clipboard.GetText() : null;
			}
			catch (System.Runtime.InteropServices.ExternalException)
			{
				return null;
			}
		}

		// ---- the value row ----

		/// <summary>
		/// The value as it stands (or as the tune was opened), in its unit.
		/// </summary>
		internal static ns3.Amount GetItemValue(ns15.DataModel model, ns34.FlagEntryB entry, ns2.Holding holding, bool original)
		{
			return model.GetValue(entry, original);
		}

		/// <summary>
		/// The item's value in the comparison model.
		/// </summary>
		internal static object GetComparisonValue(ns15.DataModel model, ns2.Holding holding)
		{
			return model.GetValue(FindFlagEntryB(model, holding.id), false);
		}

		internal static void SetValueUnit(ns39.ValueFieldControl control, ns11.IAxisValue unit)
		{
			control.SetSelectedItem(new ns3.CalcResult(unit, control.Selection.decimals));
		}

		internal static void AddDecimalPlace(ns39.ValueFieldControl control)
		{
			control.SetSelectedItem(new ns3.CalcResult(control.Selection.GetUnit(), (byte)Math.Min(control.Selection.decimals + 1, 6)));
		}

		internal static void SubtractDecimalPlace(ns39.ValueFieldControl control)
		{
			control.SetSelectedItem(new ns3.CalcResult(control.Selection.GetUnit(), (byte)Math.Max(control.Selection.decimals - 1, 0)));
		}

		internal static void CopyValue(ns39.ValueFieldControl control)
		{
			SetClipboardText(control.ValueTextBox.Text);
		}

		/// <summary>
		/// Takes the clipboard's number as the value typed in (committed as a typed one is).
		/// </summary>
		internal static void PasteValue(ns39.ValueFieldControl control)
		{
			if (CanPasteValue(control))
			{
				control.ValueTextBox.Text = GetClipboardText().Trim();
				control.CommitPendingChange(control, EventArgs.Empty);
			}
		}

		/// <summary>
		/// True when the clipboard holds a number.
		/// </summary>
		internal static bool CanPasteValue(ns39.ValueFieldControl control)
		{
			string text = GetClipboardText();
			double value;
			return text != null && double.TryParse(text.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out value);
		}

		/// <summary>
		/// Puts the value back as the tune was opened.
		/// </summary>
		internal static void UndoChanges(ns34.FlagEntryB entry, ns15.DataModel model)
		{
			ns15.DataModel.WriteNumber(model.device, entry.Address, entry.ByteCount, ns15.DataModel.ReadNumber(model.originalDevice, entry.Address, entry.ByteCount));
		}

		internal static Icon GetAddDecimalsIcon()
		{
			return BlankIcon();
		}

		internal static Icon GetSubtractDecimalsIcon()
		{
			return BlankIcon();
		}

		// ---- the grid row ----

		internal static IEnumerable<ns26.FlagEntryD.GridColumn> GetGridColumns(ns26.FlagEntryD entry)
		{
			return entry.Columns;
		}

		private static int RowBytes(ns26.FlagEntryD entry)
		{
			int bytes = 0;
			foreach (ns26.FlagEntryD.GridColumn column in entry.Columns)
			{
				bytes += column.ByteCount;
			}
			return bytes;
		}

		/// <summary>
		/// The grid's rows as they stand (or, without current, as the tune was opened): per
		/// column the number shown, or the stored number of a named setting.
		/// </summary>
		internal static IList<ns26.FlagEntryD.GridRow> GetGridRows(ns15.DataModel model, ns26.FlagEntryD entry, bool current)
		{
			List<ns26.FlagEntryD.GridRow> rows = new List<ns26.FlagEntryD.GridRow>();
			Device device = current ? model.device : model.originalDevice;
			uint address = entry.Address;
			for (int i = 0; i < entry.RowCount; i++)
			{
				ns26.FlagEntryD.GridRow row = new ns26.FlagEntryD.GridRow();
				row.Index = i;
				row.Values = new object[entry.Columns.Count];
				for (int j = 0; j < entry.Columns.Count; j++)
				{
					ns26.FlagEntryD.GridColumn column = entry.Columns[j];
					uint stored = ns15.DataModel.ReadNumber(device, address, column.ByteCount);
					row.Values[j] = column.SettingNames != null ? (object)stored : stored * column.Scale;
					address += (uint)column.ByteCount;
				}
				rows.Add(row);
			}
			return rows;
		}

		/// <summary>
		/// The grid's rows in the comparison model (as the tune was opened there when original).
		/// </summary>
		internal static IList<ns26.FlagEntryD.GridRow> GetComparisonGridRows(bool original, ns15.DataModel model, int itemId)
		{
			return GetGridRows(model, FindFlagEntryD(model, itemId), !original);
		}

		/// <summary>
		/// Writes a cell of the grid into the tune (the row's column, from 0) and keeps it in the
		/// row; what isn't a number is left.
		/// </summary>
		internal static void WriteGridCell(ns26.FlagEntryD.GridRow row, ns26.FlagEntryD entry, int column, ns15.DataModel model, object value)
		{
			double number;
			if (column < 0 || column >= entry.Columns.Count || value == null || !double.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out number))
			{
				return;
			}
			ns26.FlagEntryD.GridColumn definition = entry.Columns[column];
			uint address = entry.Address + (uint)(row.Index * RowBytes(entry));
			for (int j = 0; j < column; j++)
			{
				address += (uint)entry.Columns[j].ByteCount;
			}
			uint stored = definition.SettingNames != null ? (uint)number : (uint)Math.Round(number / definition.Scale);
			ns15.DataModel.WriteNumber(model.device, address, definition.ByteCount, stored);
			row.Values[column] = definition.SettingNames != null ? (object)stored : stored * definition.Scale;
		}

		internal static void InitializeGridRow(App.Validation.GridItemControl control)
		{
			control.grid = new C1.Win.C1FlexGrid.C1FlexGrid();
			control.SuspendLayout();
			control.grid.Dock = DockStyle.Fill;
			control.grid.Rows.Count = 1;
			control.grid.Rows.Fixed = 1;
			control.grid.Cols.Count = 2;
			control.grid.Cols.Fixed = 1;
			control.grid.Cols[1].Caption = "#";
			control.grid.Cols[1].AllowEditing = false;
			control.grid.CellChanged += control.OnGridSelection;
			control.Controls.Add(control.grid);
			control.Size = new Size(224, 120);
			control.ResumeLayout(false);
		}

		/// <summary>
		/// Fills the grid: a row per row of the item, its number, then its values (the
		/// comparison's in the comparison's mode, where it has them).
		/// </summary>
		internal static void FillGrid(App.Validation.GridItemControl control)
		{
			IList<ns26.FlagEntryD.GridRow> rows = control.mode == ns49.EditMode.const_2 && control.extraRows != null ? control.extraRows : control.rows;
			control.isBusy = true;
			control.grid.Rows.Count = rows.Count + 1;
			for (int i = 0; i < rows.Count; i++)
			{
				control.grid.Rows[i + 1].UserData = control.rows[i];
				control.grid[i + 1, 1] = i + 1;
				for (int j = 0; j < rows[i].Values.Length; j++)
				{
					control.grid[i + 1, j + 2] = rows[i].Values[j];
				}
			}
			control.Height = control.grid.Rows.DefaultSize * (rows.Count + 1) + 4;
			control.isBusy = false;
		}

		/// <summary>
		/// Shows the cell's value as it now stands in the row.
		/// </summary>
		internal static void RefreshGridCell(App.Validation.GridItemControl control, int row, int column)
		{
			control.isBusy = true;
			ns26.FlagEntryD.GridRow gridRow = (ns26.FlagEntryD.GridRow)control.grid.Rows[row].UserData;
			control.grid[row, column] = gridRow.Values[column - 2];
			control.isBusy = false;
		}

		// ---- the command row ----

		/// <summary>
		/// The operating system's number written in the text (decimal); 0 when it isn't one.
		/// </summary>
		internal static long ParseOperatingSystemNumber(string text)
		{
			long number;
			return long.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out number) ? number : 0;
		}

		/// <summary>
		/// True when the lookup table knows the operating system.
		/// </summary>
		internal static bool IsKnownOperatingSystem(string os)
		{
			long number = ParseOperatingSystemNumber(os);
			return ns37.LookupTable.entries.Exists(entry => entry.operatingSystemNumber == number);
		}
	}
}
