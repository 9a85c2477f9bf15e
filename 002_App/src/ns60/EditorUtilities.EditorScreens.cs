using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the editor screens' (tables, navigation,
	/// comparison, details and history): each Initialize builds the controls the form declares
	/// and hooks them to its handlers; the rest are the members their callers use on them.
	/// </summary>
	internal static partial class EditorUtilities
	{
		internal static void InitializeSettingsDialog(ns49.SettingsDialog form)
		{
			// OK closes the dialog only after OnOkClicked has set the result (a button's own
			// DialogResult may close it before its Click handlers run).
			form.okButton = NewButton("OK", 212, 10, DialogResult.None);
			form.cancelButton = NewButton("Cancel", 298, 10, DialogResult.Cancel);
			form.SuspendLayout();
			form.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			form.okButton.Click += form.OnOkClicked;
			form.okButton.Click += delegate
			{
				form.Close();
			};
			form.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			form.Controls.AddRange(new Control[] { form.okButton, form.cancelButton });
			SetDialogFrame(form, "Take from the Comparison", 390, 46);
			form.AcceptButton = form.okButton;
			form.CancelButton = form.cancelButton;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		internal static void InitializeSettingItemControl(ns50.SettingItemControl control)
		{
			control.enabledCheckBox = new CheckBox();
			control.nameLabel = NewLabel(28, 6, 100, 18);
			control.valueLabel = NewLabel(132, 6, 90, 18);
			control.unitLabel = NewLabel(226, 6, 70, 18);
			control.hintLabel = NewLabel(300, 6, 86, 18);
			control.SuspendLayout();
			control.enabledCheckBox.Location = new Point(8, 6);
			control.enabledCheckBox.Size = new Size(16, 18);
			control.hintLabel.ForeColor = SystemColors.GrayText;
			control.Controls.AddRange(new Control[] { control.enabledCheckBox, control.nameLabel, control.valueLabel, control.unitLabel, control.hintLabel });
			control.Size = new Size(390, 30);
			control.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the item in the row: the controller, the segment's address, how many bytes
		/// differ, and what ticking the row does.
		/// </summary>
		internal static void BindSettingItem(Records.SettingItem item, ns50.SettingItemControl control)
		{
			control.settingItem = item;
			control.nameLabel.Text = item.model.name;
			control.valueLabel.Text = "0x" + item.target.address.ToString("X8");
			control.unitLabel.Text = item.differenceCount + " bytes";
			control.hintLabel.Text = "take";
			control.enabledCheckBox.Checked = false;
		}

		internal static bool HasChanges(ns50.SettingItemControl control)
		{
			return control.enabledCheckBox.Checked;
		}

		/// <summary>
		/// Copies the comparison's bytes over the tune's segment.
		/// </summary>
		internal static void ApplyChanges(ns50.SettingItemControl control)
		{
			Records.SettingItem item = control.settingItem;
			Buffer.BlockCopy(item.source.data, 0, item.target.data, 0, item.target.data.Length);
		}

		/// <summary>
		/// The code of the picked line, or 0 when none is picked.
		/// </summary>
		internal static ushort smethod_3188(ns20.Form37 form)
		{
			ns20.Form37.Entry entry = form.CodeList.SelectedItem as ns20.Form37.Entry;
			return entry == null ? (ushort)0 : entry.Code;
		}

		internal static ushort smethod_2852(ns3.DisplaySettings settings)
		{
			return settings.ushort_0;
		}

		internal static int GetCalibrationDetailsTab(ns3.DisplaySettings settings)
		{
			return settings.calibrationDetailsTab;
		}

		internal static int GetTuneHistoryTab(ns3.DisplaySettings settings)
		{
			return settings.tuneHistoryTab;
		}

		internal static void InitializeHoldingControl(ns20.HoldingControl control)
		{
			control.SuspendLayout();
			control.Size = new Size(224, 26);
			control.ResumeLayout(false);
		}

		/// <summary>
		/// The title an item is shown under.
		/// </summary>
		internal static string GetItemCaption(ns2.Holding holding)
		{
			return holding.title;
		}

		private static Label NewTitleLabel(Control control)
		{
			Label label = NewLabel(4, 5, 110, 16);
			label.AutoEllipsis = true;
			label.UseMnemonic = false;
			control.Controls.Add(label);
			return label;
		}

		internal static void InitializeLabelHoldingControl(ns7.LabelHoldingControl control)
		{
			control.SuspendLayout();
			control.TitleLabel = NewTitleLabel(control);
			control.TitleLabel.Width = 216;
			control.TitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			control.ResumeLayout(false);
		}

		internal static void InitializeSelectorHoldingControl(ns37.SelectorHoldingControl control)
		{
			control.SuspendLayout();
			control.TitleLabel = NewTitleLabel(control);
			control.ValueSelector = new ComboBox();
			control.ValueSelector.DropDownStyle = ComboBoxStyle.DropDownList;
			control.ValueSelector.Location = new Point(118, 2);
			control.ValueSelector.Size = new Size(102, 21);
			control.ValueSelector.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			control.Controls.Add(control.ValueSelector);
			control.ResumeLayout(false);
		}

		internal static void InitializeNoteHoldingControl(ns35.NoteHoldingControl control)
		{
			control.SuspendLayout();
			control.TitleLabel = NewTitleLabel(control);
			control.DetailLink = new LinkLabel();
			control.DetailLink.Location = new Point(118, 5);
			control.DetailLink.Size = new Size(102, 16);
			control.DetailLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			control.NoteBox = new TextBox();
			control.NoteBox.Location = new Point(4, 24);
			control.NoteBox.Size = new Size(216, 40);
			control.NoteBox.Multiline = true;
			control.NoteBox.ReadOnly = true;
			control.NoteBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			control.Controls.Add(control.DetailLink);
			control.Controls.Add(control.NoteBox);
			control.Height = 68;
			control.ResumeLayout(false);
		}

		internal static void InitializeCalibrationDetails(ns20.Form10 form)
		{
			form.Tabs = new TabControl();
			form.GeneralPage = new TabPage("General");
			form.SettingsPage = new TabPage("Settings");
			form.ReadoutPage = new TabPage("Readout");
			form.ListPage = new TabPage("Modules");
			form.HeaderLabel = NewLabel(8, 8, 360, 18);
			form.SubtitleLabel = NewLabel(8, 28, 360, 18);
			form.InfoCaption = NewLabel(8, 54, 360, 18);
			form.ModelCaption = NewLabel(8, 74, 360, 18);
			form.ProfileCaption = NewLabel(8, 94, 360, 18);
			form.VinCaption = NewLabel(8, 114, 360, 18);
			form.SerialCaption = NewLabel(8, 134, 360, 18);
			form.OsCaption = NewLabel(8, 154, 360, 18);
			form.NoteBox = new TextBox();
			form.CopyButton = NewButton("Copy", 288, 262, DialogResult.None);
			form.Options = new ns20.DisplayOptions();
			form.ValueLabel = NewLabel(8, 8, 360, 18);
			form.ValueBox = new TextBox();
			form.CodeCaption = NewLabel(8, 8, 60, 18);
			form.CodeLabel = NewLabel(72, 8, 120, 18);
			form.SelectButton = NewButton("Choose...", 288, 4, DialogResult.None);
			form.ListCaption = NewLabel(8, 36, 360, 18);
			form.EcuListBox = new TextBox();
			form.StatusLabel = NewLabel(8, 266, 270, 18);
			form.DetailLabel = NewLabel(8, 266, 270, 18);
			ContextMenuStrip codeMenu = new ContextMenuStrip();
			form.SuspendLayout();
			form.Tabs.Dock = DockStyle.Fill;
			form.Tabs.SelectedIndexChanged += form.OnTabChanged;
			form.HeaderLabel.Font = new Font(Control.DefaultFont, FontStyle.Bold);
			form.NoteBox.Location = new Point(8, 180);
			form.NoteBox.Size = new Size(360, 76);
			form.NoteBox.Multiline = true;
			form.NoteBox.ScrollBars = ScrollBars.Vertical;
			form.NoteBox.TextChanged += form.SaveNote;
			form.CopyButton.Click += form.CopyReport;
			form.GeneralPage.Controls.AddRange(new Control[] { form.HeaderLabel, form.SubtitleLabel, form.InfoCaption, form.ModelCaption, form.ProfileCaption, form.VinCaption, form.SerialCaption, form.OsCaption, form.NoteBox, form.CopyButton, form.StatusLabel });
			form.Options.Dock = DockStyle.Fill;
			form.SettingsPage.Controls.Add(form.Options);
			form.ValueBox.Location = new Point(8, 30);
			form.ValueBox.Size = new Size(360, 20);
			form.ValueBox.ReadOnly = true;
			form.ReadoutPage.Controls.AddRange(new Control[] { form.ValueLabel, form.ValueBox });
			form.CodeCaption.Text = "Code:";
			form.SelectButton.Click += form.ChooseCode;
			codeMenu.Items.Add("Clear").Click += form.ClearCode;
			form.CodeLabel.ContextMenuStrip = codeMenu;
			form.ListCaption.Text = "Modules:";
			form.EcuListBox.Location = new Point(8, 58);
			form.EcuListBox.Size = new Size(360, 198);
			form.EcuListBox.Multiline = true;
			form.EcuListBox.ReadOnly = true;
			form.EcuListBox.ScrollBars = ScrollBars.Vertical;
			form.EcuListBox.ContextMenuStrip = codeMenu;
			form.ListPage.Controls.AddRange(new Control[] { form.CodeCaption, form.CodeLabel, form.SelectButton, form.ListCaption, form.EcuListBox, form.DetailLabel });
			form.Tabs.TabPages.AddRange(new TabPage[] { form.GeneralPage, form.SettingsPage, form.ReadoutPage, form.ListPage });
			form.Controls.Add(form.Tabs);
			form.Text = "Calibration Details";
			form.ClientSize = new Size(384, 318);
			form.MinimizeBox = false;
			form.ShowIcon = false;
			form.ResumeLayout(false);
		}

		/// <summary>
		/// The tune the details show: the comparison while the difference to it is shown, the
		/// window's own tune otherwise.
		/// </summary>
		internal static DeviceList GetShownTune(ns20.Form10 form)
		{
			if ((form.State == ns49.EditMode.const_2 || form.State == ns49.EditMode.const_3) && form.PendingVehicle != null)
			{
				return form.PendingVehicle;
			}
			return form.Vehicle;
		}

		/// <summary>
		/// Fills the pages from the tune GetShownTune picks. The note can be edited only on the
		/// window's own tune.
		/// </summary>
		internal static void RefreshCalibrationDetails(ns20.Form10 form)
		{
			DeviceList devices = GetShownTune(form);
			form.Updating = true;
			form.HeaderLabel.Text = devices.creator;
			form.SubtitleLabel.Text = devices == form.Vehicle ? "This tune" : "Comparison tune";
			form.InfoCaption.Text = "Controllers: " + devices.ilist_0.Count;
			Device first = devices.ilist_0.Count == 0 ? null : devices.ilist_0[0];
			string model = null;
			string vin = null;
			string serial = null;
			string os = null;
			if (first != null)
			{
				ns15.EcuProtocol protocol = ns15.EcuProtocolFactory.Create(first.GetItemKind());
				Dictionary<ns15.InfoKey, object> info = protocol.method_24().ReadIdentifiers(first.ilist_0);
				object value;
				model = protocol.GetName() + ", " + protocol.GetDescription();
				vin = info.TryGetValue(ns15.InfoKey.flag_1, out value) ? value.ToString() : first.GetVin();
				serial = info.TryGetValue(ns15.InfoKey.flag_2, out value) ? value.ToString() : first.GetSerial();
				os = info.TryGetValue(ns15.InfoKey.flag_5, out value) ? value.ToString() : first.GetOperatingSystem();
			}
			form.ModelCaption.Text = "Hardware: " + model;
			form.ProfileCaption.Text = "Segments: " + (first == null ? 0 : first.ilist_0.Count);
			form.VinCaption.Text = "VIN: " + vin;
			form.SerialCaption.Text = "Serial: " + serial;
			form.OsCaption.Text = "OS: " + os;
			string note;
			form.NoteBox.Text = devices.settings.TryGetValue(SettingKey.Note, out note) ? note : string.Empty;
			form.NoteBox.ReadOnly = devices != form.Vehicle;
			form.Options.Items.Clear();
			foreach (KeyValuePair<SettingKey, string> setting in devices.settings)
			{
				form.Options.Items.Add(new ListViewItem(new string[] { setting.Key.ToString(), setting.Value }));
			}
			form.Updating = false;
			if (form.Tabs.SelectedIndex == 2)
			{
				form.RefreshEcuList();
			}
		}

		/// <summary>
		/// The codes a tune can be given, by the licence key they come with. They come from the
		/// licences the session holds, and it holds none (see ns6.AppSession), so there are none.
		/// </summary>
		internal static IDictionary<uint, ushort> smethod_2279()
		{
			return new Dictionary<uint, ushort>();
		}

		internal static void InitializeItemControlBase(ns26.ItemControl control)
		{
			control.SuspendLayout();
			control.Size = new Size(224, 24);
			control.Font = Control.DefaultFont;
			control.ResumeLayout(false);
		}

		internal static void BeginHover(ns26.ItemControl control)
		{
			control.OnHoverEnter();
		}

		internal static void EndHover(ns26.ItemControl control)
		{
			control.OnHoverLeave();
		}

		/// <summary>
		/// The definition of a choice item for the controller, or null when it has none; the
		/// first entry that defines it wins. The others below do the same for the other kinds
		/// (tables: FindTable).
		/// </summary>
		internal static ns62.CardInfo FindCard(ns15.DataModel model, int itemId)
		{
			foreach (ns36.EditorRecord record in model.records)
			{
				foreach (ns62.CardInfo card in record.choices)
				{
					if (card.ItemId == itemId)
					{
						return card;
					}
				}
			}
			return null;
		}

		internal static ns34.FlagEntryB FindFlagEntryB(ns15.DataModel model, int itemId)
		{
			foreach (ns36.EditorRecord record in model.records)
			{
				foreach (ns34.FlagEntryB entry in record.values)
				{
					if (entry.ItemId == itemId)
					{
						return entry;
					}
				}
			}
			return null;
		}

		internal static ns26.FlagEntryD FindFlagEntryD(ns15.DataModel model, int itemId)
		{
			foreach (ns36.EditorRecord record in model.records)
			{
				foreach (ns26.FlagEntryD entry in record.grids)
				{
					if (entry.Id == itemId)
					{
						return entry;
					}
				}
			}
			return null;
		}

		internal static ns37.ColumnInfo FindColumn(int itemId, ns15.DataModel model)
		{
			foreach (ns36.EditorRecord record in model.records)
			{
				foreach (ns37.ColumnInfo column in record.commands)
				{
					if (column.ItemId == itemId)
					{
						return column;
					}
				}
			}
			return null;
		}

		private static Icon blankIcon;

		/// <summary>
		/// A blank 16x16 icon, the placeholder for the menu icons the tree doesn't carry.
		/// </summary>
		private static Icon BlankIcon()
		{
			if (blankIcon == null)
			{
				using (MemoryStream stream = new MemoryStream())
				using (BinaryWriter writer = new BinaryWriter(stream))
				{
					writer.Write((short)0);
					writer.Write((short)1);
					writer.Write((short)1);
					writer.Write((byte)16);
					writer.Write((byte)16);
					writer.Write((byte)0);
					writer.Write((byte)0);
					writer.Write((short)1);
					writer.Write((short)32);
					writer.Write(40 + 16 * 16 * 4 + 16 * 4);
					writer.Write(22);
					writer.Write(40);
					writer.Write(16);
					writer.Write(32);
					writer.Write((short)1);
					writer.Write((short)32);
					writer.Write(new byte[24]);
					writer.Write(new byte[16 * 16 * 4 + 16 * 4]);
					writer.Flush();
					stream.Position = 0;
					blankIcon = new Icon(stream);
				}
			}
			return blankIcon;
		}

		internal static Icon GetCopyIcon()
		{
			return BlankIcon();
		}

		internal static Icon GetPasteIcon()
		{
			return BlankIcon();
		}

		internal static Icon GetUndoChangesIcon()
		{
			return BlankIcon();
		}

		internal static Icon GetFavoritesIcon()
		{
			return BlankIcon();
		}

		internal static Icon GetAddToFavoritesIcon()
		{
			return BlankIcon();
		}

		internal static Icon GetRemoveFromFavoritesIcon()
		{
			return BlankIcon();
		}

		/// <summary>
		/// Adds the row's item to the favorites (kept in the settings store).
		/// </summary>
		internal static void AddToFavorites(ns26.ItemControl control)
		{
			ns3.DisplaySettings settings = GetDisplaySettings();
			if (!settings.favorites.Contains(control.item.id))
			{
				settings.favorites.Add(control.item.id);
				settings.Save();
			}
		}

		internal static void RemoveFromFavorites(ns26.ItemControl control)
		{
			ns3.DisplaySettings settings = GetDisplaySettings();
			if (settings.favorites.Remove(control.item.id))
			{
				settings.Save();
			}
		}

		/// <summary>
		/// True when the row's item is one of the favorites.
		/// </summary>
		internal static bool IsFavorite(ns26.ItemControl control)
		{
			return GetDisplaySettings().favorites.Contains(control.item.id);
		}

		private static Label NewRowTitle(Control control, int width)
		{
			Label label = NewLabel(2, 4, width, 16);
			label.AutoEllipsis = true;
			label.UseMnemonic = false;
			control.Controls.Add(label);
			return label;
		}

		/// <summary>
		/// The item with the id, or null when the editor knows none.
		/// </summary>
		internal static ns2.Holding FindItem(int itemId)
		{
			foreach (ns2.Holding holding in App.Requests.PageNodeRegistry.pages)
			{
				if (holding.id == itemId)
				{
					return holding;
				}
			}
			return null;
		}

		/// <summary>
		/// The folders a category stands in, from the top: its name split at '/'.
		/// </summary>
		internal static IList<string> GetCategoryPath(App.Contracts.HoldingDetail category)
		{
			return category.Name.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// The node at the end of the path below nodes, creating the folders that are missing;
		/// walked holds the part of the path already passed (callers start it empty).
		/// </summary>
		internal static TreeNode FindOrCreatePathNode(IList<string> path, List<string> walked, TreeNodeCollection nodes)
		{
			string name = path[walked.Count];
			TreeNode node = null;
			foreach (TreeNode child in nodes)
			{
				if (child.Tag == null && child.Text == name)
				{
					node = child;
					break;
				}
			}
			if (node == null)
			{
				node = nodes.Add(name);
			}
			walked.Add(name);
			return walked.Count == path.Count ? node : FindOrCreatePathNode(path, walked, node.Nodes);
		}

		internal static void InitializeNavigatorForm(ns35.NavigatorForm form)
		{
			form.components = new System.ComponentModel.Container();
			form.mainToolStrip = new ToolStrip();
			form.refreshButton = new ToolStripButton("Refresh");
			form.firstSeparator = new ToolStripSeparator();
			form.collapseButton = new ToolStripButton("Collapse All");
			form.expandButton = new ToolStripButton("Expand All");
			form.nodeTree = new TreeView();
			form.nodeImages = new ImageList(form.components);
			form.nodeContextMenu = new ContextMenuStrip(form.components);
			form.contextExpandItem = new ToolStripMenuItem("Expand All");
			form.contextSeparator = new ToolStripSeparator();
			form.contextCollapseItem = new ToolStripMenuItem("Collapse All");
			form.contextRefreshItem = new ToolStripMenuItem("Refresh");
			form.contextEditItem = new ToolStripMenuItem("Take All from the Comparison");
			form.contextSeparatorTwo = new ToolStripSeparator();
			form.contextResetItem = new ToolStripMenuItem("Take from the Comparison");
			form.SuspendLayout();
			form.refreshButton.Click += form.OnRefreshClicked;
			form.collapseButton.Click += form.OnCollapseAllClicked;
			form.expandButton.Click += form.OnExpandAllClicked;
			form.mainToolStrip.Items.AddRange(new ToolStripItem[] { form.refreshButton, form.firstSeparator, form.collapseButton, form.expandButton });
			form.mainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			// Blank placeholders; the tree's kinds use indexes 11 (table), 12 (chart) and 13 (value).
			form.nodeImages.ImageSize = new Size(16, 16);
			for (int i = 0; i < 14; i++)
			{
				form.nodeImages.Images.Add(new Bitmap(16, 16));
			}
			form.contextExpandItem.Click += form.OnExpandAllClicked;
			form.contextCollapseItem.Click += form.OnCollapseAllClicked;
			form.contextRefreshItem.Click += form.OnRefreshClicked;
			form.contextEditItem.Click += form.OnResetClicked;
			form.contextResetItem.Click += form.OnSelectedNodeClicked;
			form.nodeContextMenu.Items.AddRange(new ToolStripItem[] { form.contextExpandItem, form.contextSeparator, form.contextCollapseItem, form.contextRefreshItem, form.contextEditItem, form.contextSeparatorTwo, form.contextResetItem });
			form.nodeTree.Dock = DockStyle.Fill;
			form.nodeTree.ImageList = form.nodeImages;
			form.nodeTree.HideSelection = false;
			form.nodeTree.NodeMouseClick += form.ShowContextMenuOnRightClick;
			form.nodeTree.NodeMouseDoubleClick += form.OnNodeClicked;
			form.Controls.Add(form.nodeTree);
			form.Controls.Add(form.mainToolStrip);
			form.Text = "Comparison Log";
			form.ClientSize = new Size(320, 420);
			form.ShowIcon = false;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>
		/// What differs between the tune (primary) and the comparison (secondary): the notes,
		/// the controllers' master/slave make-up, and for each controller of the tune that has a
		/// counterpart, the table items defined in both whose shape or values differ.
		/// </summary>
		internal static App.Streams.TreeNodeInfo BuildTreeNodeInfo(ns15.ProjectModel secondary, ns15.ProjectModel primary)
		{
			App.Streams.TreeNodeInfo.SectionFlags sections = App.Streams.TreeNodeInfo.SectionFlags.None;
			string primaryNote;
			string secondaryNote;
			primary.class3179_0.settings.TryGetValue(SettingKey.Note, out primaryNote);
			secondary.class3179_0.settings.TryGetValue(SettingKey.Note, out secondaryNote);
			if ((primaryNote ?? string.Empty) != (secondaryNote ?? string.Empty))
			{
				sections |= App.Streams.TreeNodeInfo.SectionFlags.Notes;
			}
			bool sameMakeUp = primary.ilist_0.Count == secondary.ilist_0.Count;
			for (int i = 0; sameMakeUp && i < primary.ilist_0.Count; i++)
			{
				sameMakeUp = (primary.ilist_0[i].slave == null) == (secondary.ilist_0[i].slave == null);
			}
			if (!sameMakeUp)
			{
				sections |= App.Streams.TreeNodeInfo.SectionFlags.MasterSlaveInfo;
			}
			App.Streams.TreeNodeInfo info = new App.Streams.TreeNodeInfo(sections);
			foreach (ns7.ItemPair pair in primary.ilist_0)
			{
				foreach (ns15.DataModel model in new ns15.DataModel[] { pair.master, pair.slave })
				{
					ns15.DataModel target = model == null ? null : FindMatchingModel(model, secondary);
					if (target == null)
					{
						continue;
					}
					ns2.NodeMapping mapping = new ns2.NodeMapping(target);
					foreach (ns36.EditorRecord record in model.records)
					{
						foreach (ns45.DataSource source in record.tables)
						{
							ns45.DataSource other = FindTable(target, source.itemId);
							if (other != null && !mapping.pageIds.Contains(source.itemId) && TableDiffers(model, source, target, other))
							{
								mapping.pageIds.Add(source.itemId);
							}
						}
					}
					info.mappings[model] = mapping;
				}
			}
			return info;
		}

		private static bool TableDiffers(ns15.DataModel model, ns45.DataSource source, ns15.DataModel target, ns45.DataSource other)
		{
			if (source.rowCount != other.rowCount || source.columnCount != other.columnCount)
			{
				return true;
			}
			for (int row = 0; row < source.rowCount; row++)
			{
				for (int column = 0; column < source.columnCount; column++)
				{
					if (source.GetValue(model.device, row, column) != other.GetValue(target.device, row, column))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Gives the node's item in the tune the comparison's values (tables of the same shape);
		/// a folder does so for everything below it. The section nodes take nothing.
		/// </summary>
		internal static void ResetNode(ns35.NavigatorForm form, TreeNode node)
		{
			Tuple<int, ns15.DataModel, ns15.DataModel> tag = node.Tag as Tuple<int, ns15.DataModel, ns15.DataModel>;
			if (tag == null)
			{
				foreach (TreeNode child in node.Nodes)
				{
					ResetNode(form, child);
				}
				return;
			}
			ns45.DataSource source = FindTable(tag.Item2, tag.Item1);
			ns45.DataSource other = FindTable(tag.Item3, tag.Item1);
			if (source == null || other == null || source.rowCount != other.rowCount || source.columnCount != other.columnCount)
			{
				return;
			}
			for (int row = 0; row < source.rowCount; row++)
			{
				for (int column = 0; column < source.columnCount; column++)
				{
					source.SetValue(tag.Item2.device, row, column, other.GetValue(tag.Item3.device, row, column));
				}
			}
		}

		internal static void InitializeTuneHistory(ns21.Form9 form)
		{
			form.components = new System.ComponentModel.Container();
			form.MainStatusStrip = new StatusStrip();
			form.StatusLabel = new ToolStripStatusLabel();
			form.MainTabs = new TabControl();
			form.ModulesTab = new TabPage("Controllers");
			form.FilesTab = new TabPage("Versions");
			form.TreeIcons = new ImageList(form.components);
			form.FileTree = new TreeView();
			form.FileTreeMenu = new ContextMenuStrip(form.components);
			form.ExpandFilesItem = new ToolStripMenuItem("Expand All");
			form.CollapseFilesItem = new ToolStripMenuItem("Collapse All");
			form.FileMenuSeparator = new ToolStripSeparator();
			form.OpenTempCopyItem = new ToolStripMenuItem("Open in a New Window");
			form.ExportTempCopyItem = new ToolStripMenuItem("Compare with This Version");
			form.FileToolStrip = new ToolStrip();
			form.FileExpandButton = new ToolStripButton("Expand All");
			form.FileCollapseButton = new ToolStripButton("Collapse All");
			form.FileToolSeparator = new ToolStripSeparator();
			form.FileOpenButton = new ToolStripButton("Open");
			form.FileExportButton = new ToolStripButton("Compare");
			form.ModuleTree = new TreeView();
			form.ModuleToolStrip = new ToolStrip();
			form.ModuleExpandButton = new ToolStripButton("Expand All");
			form.ModuleToolSeparator = new ToolStripSeparator();
			form.ModuleOpenButton = new ToolStripButton("Show Version");
			form.ModuleExportButton = new ToolStripButton("Compare");
			form.ModuleTreeMenu = new ContextMenuStrip(form.components);
			form.ModuleExpandItem = new ToolStripMenuItem("Expand All");
			form.ModuleMenuSeparator = new ToolStripSeparator();
			form.ModuleCollapseItem = new ToolStripMenuItem("Collapse All");
			form.ModuleOpenItem = new ToolStripMenuItem("Show Version");
			form.SuspendLayout();
			form.MainStatusStrip.Items.Add(form.StatusLabel);
			form.TreeIcons.ImageSize = new Size(16, 16);
			form.TreeIcons.Images.Add(new Bitmap(16, 16));
			form.ExpandFilesItem.Click += form.OnExpandFilesClick;
			form.CollapseFilesItem.Click += form.OnCollapseFilesClick;
			form.OpenTempCopyItem.Click += form.OnOpenTempCopyClick;
			form.ExportTempCopyItem.Click += form.OnExportTempCopyClick;
			form.FileTreeMenu.Items.AddRange(new ToolStripItem[] { form.ExpandFilesItem, form.CollapseFilesItem, form.FileMenuSeparator, form.OpenTempCopyItem, form.ExportTempCopyItem });
			form.FileExpandButton.Click += form.OnExpandFilesClick;
			form.FileCollapseButton.Click += form.OnCollapseFilesClick;
			form.FileOpenButton.Click += form.OnOpenTempCopyClick;
			form.FileExportButton.Click += form.OnExportTempCopyClick;
			form.FileToolStrip.Items.AddRange(new ToolStripItem[] { form.FileExpandButton, form.FileCollapseButton, form.FileToolSeparator, form.FileOpenButton, form.FileExportButton });
			form.FileToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			form.FileTree.Dock = DockStyle.Fill;
			form.FileTree.ImageList = form.TreeIcons;
			form.FileTree.HideSelection = false;
			form.FileTree.NodeMouseClick += form.OnFileTreeRightClick;
			form.FileTree.NodeMouseDoubleClick += form.OnFileTreeNodeClick;
			form.FilesTab.Controls.Add(form.FileTree);
			form.FilesTab.Controls.Add(form.FileToolStrip);
			form.ModuleExpandItem.Click += form.OnExpandModulesClick;
			form.ModuleCollapseItem.Click += form.OnCollapseModulesClick;
			form.ModuleOpenItem.Click += form.OnShowFileClick;
			form.ModuleTreeMenu.Items.AddRange(new ToolStripItem[] { form.ModuleExpandItem, form.ModuleMenuSeparator, form.ModuleCollapseItem, form.ModuleOpenItem });
			form.ModuleExpandButton.Click += form.OnExpandModulesClick;
			form.ModuleOpenButton.Click += form.OnShowFileClick;
			form.ModuleExportButton.Click += form.OnShowFileClick;
			form.ModuleExportButton.Click += form.OnExportTempCopyClick;
			form.ModuleToolStrip.Items.AddRange(new ToolStripItem[] { form.ModuleExpandButton, form.ModuleToolSeparator, form.ModuleOpenButton, form.ModuleExportButton });
			form.ModuleToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			form.ModuleTree.Dock = DockStyle.Fill;
			form.ModuleTree.ImageList = form.TreeIcons;
			form.ModuleTree.HideSelection = false;
			form.ModuleTree.NodeMouseClick += form.OnModuleTreeRightClick;
			form.ModuleTree.NodeMouseDoubleClick += form.OnModuleTreeNodeClick;
			form.ModulesTab.Controls.Add(form.ModuleTree);
			form.ModulesTab.Controls.Add(form.ModuleToolStrip);
			form.MainTabs.Dock = DockStyle.Fill;
			form.MainTabs.TabPages.AddRange(new TabPage[] { form.ModulesTab, form.FilesTab });
			form.Controls.Add(form.MainTabs);
			form.Controls.Add(form.MainStatusStrip);
			form.Text = "Tune History";
			form.ClientSize = new Size(320, 420);
			form.ShowIcon = false;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>
		/// The text a stored version is listed under: when it was stored and its message.
		/// </summary>
		private static string VersionText(ns36.LogEvent entry)
		{
			return entry.GetTimestamp().ToLocalTime().ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) + " " + entry.GetMessage();
		}

		/// <summary>
		/// The first controller of the version of the model's hardware kind, or null.
		/// </summary>
		private static Device FindVersionDevice(DeviceList version, ns15.DataModel model)
		{
			foreach (Device device in version.ilist_0)
			{
				if (device.GetItemKind() == model.enum23_0)
				{
					return device;
				}
			}
			return null;
		}

		/// <summary>
		/// The ids of the model's tables whose values in the version differ from the tune's (a
		/// table the version's memory doesn't hold counts as differing).
		/// </summary>
		private static List<int> ChangedTables(ns15.DataModel model, Device version)
		{
			List<int> ids = new List<int>();
			foreach (ns36.EditorRecord record in model.records)
			{
				foreach (ns45.DataSource source in record.tables)
				{
					if (ids.Contains(source.itemId))
					{
						continue;
					}
					bool differs = false;
					try
					{
						for (int row = 0; row < source.rowCount && !differs; row++)
						{
							for (int column = 0; column < source.columnCount && !differs; column++)
							{
								differs = source.GetValue(model.device, row, column) != source.GetValue(version, row, column);
							}
						}
					}
					catch (ArgumentOutOfRangeException)
					{
						differs = true;
					}
					if (differs)
					{
						ids.Add(source.itemId);
					}
				}
			}
			return ids;
		}

		/// <summary>
		/// Adds a node per known item (tag: its id) under the folders of its category.
		/// </summary>
		private static void AddItemNodes(TreeNodeCollection nodes, IEnumerable<int> ids)
		{
			foreach (int id in ids)
			{
				ns2.Holding holding = FindItem(id);
				if (holding == null)
				{
					continue;
				}
				TreeNode node = new TreeNode(holding.title);
				node.Tag = id;
				FindOrCreatePathNode(GetCategoryPath(holding.category), new List<string>(), nodes).Nodes.Add(node);
			}
		}

		/// <summary>
		/// Fills both trees from the tune's stored versions, newest first. Versions: each with
		/// the tables that differ from the tune now. Controllers: each controller of the tune
		/// with the versions in which it differs (tag: the version) and their tables.
		/// </summary>
		internal static void RefreshTuneHistory(ns21.Form9 form)
		{
			ns36.LogEvent[] events = GetHistoryEvents(form.ModuleSource.timestampedList_0);
			form.FileTree.BeginUpdate();
			form.ModuleTree.BeginUpdate();
			form.FileTree.Nodes.Clear();
			form.ModuleTree.Nodes.Clear();
			Dictionary<ns15.DataModel, TreeNode> controllerNodes = new Dictionary<ns15.DataModel, TreeNode>();
			foreach (ns7.ItemPair pair in form.Archive.ilist_0)
			{
				foreach (ns15.DataModel model in new ns15.DataModel[] { pair.master, pair.slave })
				{
					if (model != null)
					{
						controllerNodes[model] = form.ModuleTree.Nodes.Add(model.name);
					}
				}
			}
			for (int index = events.Length - 1; index >= 0; index--)
			{
				TreeNode versionNode = form.FileTree.Nodes.Add(VersionText(events[index]));
				DeviceList version = GetHistoryVersion(form.ModuleSource, index);
				if (version == null)
				{
					continue;
				}
				foreach (KeyValuePair<ns15.DataModel, TreeNode> controller in controllerNodes)
				{
					Device device = FindVersionDevice(version, controller.Key);
					List<int> ids = device == null ? new List<int>() : ChangedTables(controller.Key, device);
					AddItemNodes(versionNode.Nodes, ids);
					if (ids.Count != 0)
					{
						TreeNode node = controller.Value.Nodes.Add(VersionText(events[index]));
						node.Tag = events[index];
						AddItemNodes(node.Nodes, ids);
					}
				}
			}
			form.FileTree.EndUpdate();
			form.ModuleTree.EndUpdate();
			form.StatusLabel.Text = events.Length + " stored versions";
		}

		/// <summary>
		/// The index in the tune's history of the version selected in the versions tree, or -1
		/// when none is.
		/// </summary>
		internal static int GetSelectedVersionIndex(ns21.Form9 form)
		{
			TreeNode node = form.FileTree.SelectedNode;
			if (node == null)
			{
				return -1;
			}
			while (node.Parent != null)
			{
				node = node.Parent;
			}
			return form.FileTree.Nodes.Count - 1 - node.Index;
		}

		/// <summary>
		/// Selects, in the versions tree, the version the controllers tree's selection lies in.
		/// </summary>
		internal static void ShowSelectedControllerVersion(ns21.Form9 form)
		{
			TreeNode node = form.ModuleTree.SelectedNode;
			while (node != null && !(node.Tag is ns36.LogEvent))
			{
				node = node.Parent;
			}
			if (node == null)
			{
				return;
			}
			ns36.LogEvent[] events = GetHistoryEvents(form.ModuleSource.timestampedList_0);
			int index = Array.IndexOf(events, (ns36.LogEvent)node.Tag);
			form.FileTree.SelectedNode = form.FileTree.Nodes[form.FileTree.Nodes.Count - 1 - index];
			form.MainTabs.SelectedTab = form.FilesTab;
		}

		/// <summary>
		/// The key the controller's entries list the item under and whether it is set (the first
		/// definition of the item, of any kind); false when none defines it.
		/// </summary>
		internal static bool FindDefinitionKey(ns15.DataModel model, int itemId, out int key, out bool set)
		{
			foreach (ns36.EditorRecord record in model.records)
			{
				foreach (ns62.CardInfo entry in record.choices)
				{
					if (entry.ItemId == itemId)
					{
						key = entry.ListKey;
						set = entry.IsKeySet;
						return true;
					}
				}
				foreach (ns34.FlagEntryB entry in record.values)
				{
					if (entry.ItemId == itemId)
					{
						key = entry.ListKey;
						set = entry.IsKeySet;
						return true;
					}
				}
				foreach (ns45.DataSource entry in record.tables)
				{
					if (entry.itemId == itemId)
					{
						key = entry.key;
						set = entry.isKeySet;
						return true;
					}
				}
				foreach (ns26.FlagEntryD entry in record.grids)
				{
					if (entry.Id == itemId)
					{
						key = entry.Key;
						set = entry.IsKeySet;
						return true;
					}
				}
				foreach (ns37.ColumnInfo entry in record.commands)
				{
					if (entry.ItemId == itemId)
					{
						key = entry.ushort_0;
						set = entry.bool_0;
						return true;
					}
				}
			}
			key = 0;
			set = false;
			return false;
		}

		/// <summary>
		/// The page a category is on: the category of the first part of its path.
		/// </summary>
		internal static App.Contracts.HoldingDetail GetCategoryPage(App.Contracts.HoldingDetail detail)
		{
			if (detail == null)
			{
				return null;
			}
			IList<string> path = GetCategoryPath(detail);
			return path.Count == 0 ? detail : new App.Contracts.HoldingDetail(path[0]);
		}

		/// <summary>
		/// The category of a path written with the separator (e.g. "System").
		/// </summary>
		internal static App.Contracts.HoldingDetail ParseCategory(string path, char separator)
		{
			return new App.Contracts.HoldingDetail(string.Join("/", path.Split(new char[] { separator }, StringSplitOptions.RemoveEmptyEntries)));
		}

		/// <summary>
		/// Gives the table the values it had when the tune was opened.
		/// </summary>
		internal static void UndoChanges(ns15.DataModel model, ns45.DataSource source)
		{
			for (int row = 0; row < source.rowCount; row++)
			{
				for (int column = 0; column < source.columnCount; column++)
				{
					source.SetValue(model.device, row, column, source.GetValue(model.originalDevice, row, column));
				}
			}
		}

		/// <summary>
		/// The table's values as text: one line a row, tab between values (the table window's
		/// paste reads the same).
		/// </summary>
		internal static string TableText(ns15.DataModel model, ns45.DataSource source)
		{
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			for (int row = 0; row < source.rowCount; row++)
			{
				for (int column = 0; column < source.columnCount; column++)
				{
					if (column != 0)
					{
						text.Append('\t');
					}
					text.Append(source.GetValue(model.device, row, column).ToString(CultureInfo.CurrentCulture));
				}
				text.AppendLine();
			}
			return text.ToString();
		}
	}
}
