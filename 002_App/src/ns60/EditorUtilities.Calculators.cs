using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ns2;
using ns3;
using ns36;
using ns45;
using ns9;
using ns63;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the calculator and tool screens': each
	/// layout builds the controls the form declares and hooks them to its handlers.
	/// </summary>
	internal static partial class EditorUtilities
	{
		private static TextBox NewBox(int x, int y, KeyEventHandler keyUp)
		{
			TextBox box = new TextBox();
			box.Location = new Point(x, y);
			box.Size = new Size(90, 20);
			if (keyUp != null)
			{
				box.KeyUp += keyUp;
			}
			return box;
		}

		private static Label NewCaption(string text, int x, int y)
		{
			Label label = NewLabel(x, y + 3, 80, 17);
			label.AutoSize = true;
			label.Text = text;
			return label;
		}

		/// <summary>
		/// The unit converter's layout: a row per quantity whose boxes convert into each other as
		/// they are typed in, a row converting between any two units of a chosen quantity, and the
		/// two groups and the mode group below.
		/// </summary>
		internal static void InitializeUnitConverter(ns38.UnitConverterForm form)
		{
			form.SuspendLayout();
			// Each handler is named after the box it writes: typing in a box runs the handler of
			// the other box(es) of its row.
			// Displacement: cubic inches and litres.
			form.ValueLabel0 = NewCaption("Displacement", 12, 12);
			form.ValueBox0 = NewBox(100, 12, form.OnValue1KeyDown);
			form.ValueLabel1 = NewCaption(EngineType.CubicInches.GetSymbol(), 194, 12);
			form.ValueBox1 = NewBox(240, 12, form.OnValue0KeyDown);
			form.ValueLabel2 = NewCaption(EngineType.Litres.GetSymbol(), 334, 12);
			// Temperature: degrees Fahrenheit, degrees Celsius and kelvin.
			form.ValueLabel3 = NewCaption("Temperature", 12, 40);
			form.ValueBox2 = NewBox(100, 40, form.OnValue4KeyDown);
			form.ValueLabel4 = NewCaption(Struct142.Fahrenheit.GetSymbol(), 194, 40);
			form.ValueBox3 = NewBox(240, 40, form.OnValue3KeyDown);
			form.ValueLabel5 = NewCaption(Struct142.Celsius.GetSymbol(), 334, 40);
			form.ValueBox4 = NewBox(380, 40, form.OnValue2KeyDown);
			form.ValueLabel6 = NewCaption(Struct142.Kelvin.GetSymbol(), 474, 40);
			// Pressure: kilopascals and psi.
			form.ValueLabel7 = NewCaption("Pressure", 12, 68);
			form.ValueBox5 = NewBox(100, 68, form.OnValue6KeyDown);
			form.ValueLabel8 = NewCaption(Frequency.Kilopascals.GetSymbol(), 194, 68);
			form.ValueBox6 = NewBox(240, 68, form.OnValue5KeyDown);
			form.ValueLabel9 = NewCaption(Frequency.Psi.GetSymbol(), 334, 68);
			// Torque: newton metres and pound-feet.
			form.ValueLabel10 = NewCaption("Torque", 12, 96);
			form.ValueBox7 = NewBox(100, 96, form.OnValue8KeyDown);
			form.ValueLabel11 = NewCaption(Struct147.NewtonMetres.GetSymbol(), 194, 96);
			form.ValueBox8 = NewBox(240, 96, form.OnValue7KeyDown);
			form.ValueLabel12 = NewCaption(Struct147.PoundFeet.GetSymbol(), 334, 96);
			// Mass flow: grams per second and pounds per hour.
			form.ValueLabel13 = NewCaption("Mass flow", 12, 124);
			form.ValueBox9 = NewBox(100, 124, form.OnValue10KeyDown);
			form.ValueLabel14 = NewCaption(Struct148.GramsPerSecond.GetSymbol(), 194, 124);
			form.ValueBox10 = NewBox(240, 124, form.OnValue9KeyDown);
			form.ValueLabel15 = NewCaption(Struct148.PoundsPerHour.GetSymbol(), 334, 124);
			// Any two units of one quantity.
			form.ValueLabel16 = NewCaption("Quantity", 12, 160);
			form.SourceCombo = new ComboBox();
			form.SourceCombo.Location = new Point(100, 160);
			form.SourceCombo.Size = new Size(180, 21);
			form.SourceCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			form.SourceCombo.SelectedIndexChanged += form.RefreshSourceItems;
			form.ValueLabel17 = NewCaption("From", 12, 188);
			form.ValueBox11 = NewBox(100, 188, null);
			form.ValueBox11.TextChanged += form.ConvertEntry;
			form.FirstCombo = new ComboBox();
			form.FirstCombo.Location = new Point(194, 188);
			form.FirstCombo.Size = new Size(200, 21);
			form.FirstCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			form.FirstCombo.SelectedIndexChanged += form.OnFirstComboChanged;
			form.ValueLabel18 = NewCaption("To", 12, 216);
			form.ValueBox12 = NewBox(100, 216, null);
			form.ValueBox12.ReadOnly = true;
			form.SecondCombo = new ComboBox();
			form.SecondCombo.Location = new Point(194, 216);
			form.SecondCombo.Size = new Size(200, 21);
			form.SecondCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			form.SecondCombo.SelectedIndexChanged += form.OnSecondComboChanged;
			// The form declares these labels; the layout gives them no text.
			Label[] spare = new Label[7];
			for (int i = 0; i < spare.Length; i++)
			{
				spare[i] = NewLabel(0, 0, 0, 0);
				spare[i].Visible = false;
			}
			form.ValueLabel19 = spare[0];
			form.ValueLabel20 = spare[1];
			form.ValueLabel21 = spare[2];
			form.ValueLabel22 = spare[3];
			form.ValueLabel23 = spare[4];
			form.ValueLabel24 = spare[5];
			form.ValueLabel25 = spare[6];
			form.ValueLabel38 = NewLabel(0, 0, 0, 0);
			form.ValueLabel38.Visible = false;
			// Two groups of four entries.
			form.FirstGroup = NewGroup(12, 250);
			form.ValueLabel26 = NewLabel(8, 20, 0, 0);
			form.ValueBox13 = NewBox(8, 20, null);
			form.ValueLabel27 = NewLabel(8, 46, 0, 0);
			form.ValueBox14 = NewBox(8, 46, null);
			form.ValueLabel28 = NewLabel(8, 72, 0, 0);
			form.ValueBox15 = NewBox(8, 72, null);
			form.ValueLabel29 = NewLabel(8, 98, 0, 0);
			form.ValueBox16 = NewBox(8, 98, null);
			form.FirstGroup.Controls.AddRange(new Control[] { form.ValueBox13, form.ValueBox14, form.ValueBox15, form.ValueBox16 });
			form.SecondGroup = NewGroup(124, 250);
			form.ValueLabel30 = NewLabel(8, 20, 0, 0);
			form.ValueBox17 = NewBox(8, 20, null);
			form.ValueLabel31 = NewLabel(8, 46, 0, 0);
			form.ValueBox18 = NewBox(8, 46, null);
			form.ValueLabel32 = NewLabel(8, 72, 0, 0);
			form.ValueBox19 = NewBox(8, 72, null);
			form.ValueLabel33 = NewLabel(8, 98, 0, 0);
			form.ValueBox20 = NewBox(8, 98, null);
			form.SecondGroup.Controls.AddRange(new Control[] { form.ValueBox17, form.ValueBox18, form.ValueBox19, form.ValueBox20 });
			// The mode group: three entries, the chosen radio marks the one worked out.
			form.ModeGroup = NewGroup(236, 250);
			form.ModeGroup.Width = 220;
			form.ModeRadioA = NewRadio(8, 20, form.OnModeChanged);
			form.ValueBox21 = NewBox(30, 20, null);
			form.ModeRadioB = NewRadio(8, 46, form.OnModeChanged);
			form.ValueBox22 = NewBox(30, 46, null);
			form.ModeRadioC = NewRadio(8, 72, form.OnModeChanged);
			form.ValueBox23 = NewBox(30, 72, null);
			form.ValueLabel34 = NewLabel(126, 20, 0, 0);
			form.ValueLabel35 = NewLabel(126, 46, 0, 0);
			form.ValueLabel36 = NewLabel(126, 72, 0, 0);
			form.ValueLabel37 = NewLabel(126, 98, 0, 0);
			form.ModeGroup.Controls.AddRange(new Control[] { form.ModeRadioA, form.ValueBox21, form.ModeRadioB, form.ValueBox22, form.ModeRadioC, form.ValueBox23 });
			form.Controls.AddRange(new Control[]
			{
				form.ValueLabel0, form.ValueBox0, form.ValueLabel1, form.ValueBox1, form.ValueLabel2,
				form.ValueLabel3, form.ValueBox2, form.ValueLabel4, form.ValueBox3, form.ValueLabel5, form.ValueBox4, form.ValueLabel6,
				form.ValueLabel7, form.ValueBox5, form.ValueLabel8, form.ValueBox6, form.ValueLabel9,
				form.ValueLabel10, form.ValueBox7, form.ValueLabel11, form.ValueBox8, form.ValueLabel12,
				form.ValueLabel13, form.ValueBox9, form.ValueLabel14, form.ValueBox10, form.ValueLabel15,
				form.ValueLabel16, form.SourceCombo, form.ValueLabel17, form.ValueBox11, form.FirstCombo,
				form.ValueLabel18, form.ValueBox12, form.SecondCombo,
				form.FirstGroup, form.SecondGroup, form.ModeGroup
			});
			form.Text = "Unit Conversion";
			form.ClientSize = new Size(580, 390);
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		private static GroupBox NewGroup(int x, int y)
		{
			GroupBox group = new GroupBox();
			group.Location = new Point(x, y);
			group.Size = new Size(106, 128);
			return group;
		}

		private static RadioButton NewRadio(int x, int y, EventHandler checkedChanged)
		{
			RadioButton radio = new RadioButton();
			radio.Location = new Point(x, y + 3);
			radio.Size = new Size(16, 16);
			radio.CheckedChanged += checkedChanged;
			return radio;
		}

		/// <summary>
		/// Offers the quantities in the source combo and selects the first, which fills the two
		/// unit combos; the first mode is chosen.
		/// </summary>
		internal static void FillUnitConverterChoices(ns38.UnitConverterForm form)
		{
			form.SourceCombo.Items.AddRange(new object[] { EngineType.Group, Struct142.Group, Frequency.Group, Struct147.Group, Struct148.Group });
			form.SourceCombo.SelectedIndex = 0;
			form.ModeRadioA.Checked = true;
		}

		/// <summary>
		/// The data viewer's layout: the segment choice, then its two boxes and the select
		/// button.
		/// </summary>
		internal static void InitializeDataViewer(ns16.Form7 form)
		{
			form.SuspendLayout();
			form.ChoiceLabel = NewCaption("Segment", 12, 12);
			form.PairComboBox = new ComboBox();
			form.PairComboBox.Location = new Point(100, 12);
			form.PairComboBox.Size = new Size(200, 21);
			form.PairComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			form.PrimaryLabel = NewCaption("Master", 12, 40);
			form.PrimaryBox = NewBox(100, 40, null);
			form.PrimaryBox.ReadOnly = true;
			form.SecondaryLabel = NewCaption("Slave", 12, 68);
			form.SecondaryBox = NewBox(100, 68, null);
			form.SecondaryBox.ReadOnly = true;
			form.SelectButton = NewButton("Select", 220, 96, DialogResult.None);
			form.Controls.AddRange(new Control[] { form.ChoiceLabel, form.PairComboBox, form.PrimaryLabel, form.PrimaryBox, form.SecondaryLabel, form.SecondaryBox, form.SelectButton });
			form.Text = "Data Viewer";
			form.ClientSize = new Size(312, 134);
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>
		/// The user-defined parameters window's layout: the definition-file menu (open, then the
		/// recent files) and the definition menu (remove) above the tree of segments and their
		/// definition files, with the selected segment's notes beside it.
		/// </summary>
		internal static void InitializeUserDefinedParameters(ns25.Form14 form)
		{
			form.mainToolStrip = new ToolStrip();
			form.recentFilesButton = new ToolStripDropDownButton("Definition File");
			form.openMenuItem = new ToolStripMenuItem("Open...");
			form.menuSeparator = new ToolStripSeparator();
			form.propertiesButton = new ToolStripDropDownButton("Definition");
			form.browserPanel = new Panel();
			form.segmentTree = new TreeView();
			form.detailTabs = new TabControl();
			form.notesTab = new TabPage("Notes");
			form.notesBox = new RichTextBox();
			form.SuspendLayout();
			form.openMenuItem.Click += form.OnOpenFileClick;
			form.recentFilesButton.DropDownItems.Add(form.openMenuItem);
			form.recentFilesButton.DropDownItems.Add(form.menuSeparator);
			form.recentFilesButton.DropDownOpening += form.OnRecentFilesOpening;
			form.recentFilesButton.Enabled = false;
			form.propertiesButton.DropDownItems.Add("Remove", null, form.OnRemoveNodeClick);
			form.propertiesButton.Enabled = false;
			form.mainToolStrip.Items.AddRange(new ToolStripItem[] { form.recentFilesButton, form.propertiesButton });
			form.segmentTree.Dock = DockStyle.Fill;
			form.segmentTree.HideSelection = false;
			form.segmentTree.AfterSelect += form.OnSegmentSelected;
			form.browserPanel.Dock = DockStyle.Left;
			form.browserPanel.Width = 260;
			form.browserPanel.Controls.Add(form.segmentTree);
			form.notesBox.Dock = DockStyle.Fill;
			form.notesBox.ReadOnly = true;
			form.notesTab.Controls.Add(form.notesBox);
			form.detailTabs.Dock = DockStyle.Fill;
			form.detailTabs.TabPages.Add(form.notesTab);
			form.Controls.Add(form.detailTabs);
			form.Controls.Add(form.browserPanel);
			form.Controls.Add(form.mainToolStrip);
			form.Text = "User-Defined Parameters";
			form.ClientSize = new Size(640, 400);
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>
		/// Puts the menus in step with the tree: the definition-file menu needs a selected
		/// segment, the definition menu a selected definition file.
		/// </summary>
		internal static void UpdateDefinitionMenus(ns25.Form14 form)
		{
			TreeNode node = form.segmentTree.SelectedNode;
			form.recentFilesButton.Enabled = node != null;
			form.propertiesButton.Enabled = node != null && node.Tag is Tuple<EditorRecord, ICollection<Holding>>;
		}

		/// <summary>
		/// The folder of the definition file opened last, where the open dialog starts.
		/// </summary>
		internal static string GetDefinitionFileFolder(DisplaySettings settings)
		{
			return settings.definitionFiles.Count > 0 ? Path.GetDirectoryName(settings.definitionFiles[0]) : string.Empty;
		}

		/// <summary>
		/// The definition files opened before, newest first.
		/// </summary>
		internal static IList<string> GetRecentDefinitionFiles(DisplaySettings settings)
		{
			return settings.definitionFiles;
		}

		/// <summary>
		/// Reads a definition file and adds it under the selected segment, its parameters below
		/// it; with remember, the file goes to the front of the recent definition files. A file
		/// that can't be read is reported and nothing is added.
		/// </summary>
		internal static void AddDefinitionFile(string path, bool remember, ns25.Form14 form)
		{
			TreeNode segment = form.segmentTree.SelectedNode;
			if (segment == null)
			{
				return;
			}
			while (segment.Parent != null)
			{
				segment = segment.Parent;
			}
			Tuple<EditorRecord, ICollection<Holding>> definitions;
			try
			{
				definitions = ReadDefinitionFile(path);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is XmlException)
			{
				MessageBox.Show("Unable to read the definition file." + Environment.NewLine + ex.Message, "Open Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			TreeNode fileNode = new TreeNode(Path.GetFileName(path));
			fileNode.Tag = definitions;
			foreach (Holding holding in definitions.Item2)
			{
				TreeNode itemNode = new TreeNode(holding.title);
				itemNode.Tag = holding;
				fileNode.Nodes.Add(itemNode);
			}
			segment.Nodes.Add(fileNode);
			form.segmentTree.SelectedNode = fileNode;
			if (remember)
			{
				DisplaySettings settings = GetDisplaySettings();
				settings.definitionFiles.Remove(path);
				settings.definitionFiles.Insert(0, path);
				settings.Save();
			}
			UpdateDefinitionMenus(form);
		}

		/// <summary>
		/// A definition file is XML: its tables, constants and flags (XDFTABLE, XDFCONSTANT,
		/// XDFFLAG elements) become items with their title and uniqueid (hex, or their place in
		/// the file when missing), filed under the header's category their CATEGORYMEM names; a
		/// table's definition is kept under its id.
		/// </summary>
		private static Tuple<EditorRecord, ICollection<Holding>> ReadDefinitionFile(string path)
		{
			XmlDocument document = new XmlDocument();
			document.Load(path);
			if (document.DocumentElement == null || document.DocumentElement.Name != "XDFFORMAT")
			{
				throw new XmlException("Not a definition file.");
			}
			Dictionary<int, App.Contracts.HoldingDetail> categories = new Dictionary<int, App.Contracts.HoldingDetail>();
			foreach (XmlElement category in document.DocumentElement.SelectNodes("XDFHEADER/CATEGORY"))
			{
				categories[ParseNumber(category.GetAttribute("index"), categories.Count)] = new App.Contracts.HoldingDetail(category.GetAttribute("name"));
			}
			EditorRecord record = new EditorRecord();
			List<Holding> holdings = new List<Holding>();
			int place = 0;
			foreach (XmlElement element in document.DocumentElement.ChildNodes.OfType<XmlElement>())
			{
				Holding.ListItemKind kind;
				switch (element.Name)
				{
				case "XDFTABLE":
					kind = Holding.ListItemKind.Table;
					break;
				case "XDFCONSTANT":
					kind = Holding.ListItemKind.Value;
					break;
				case "XDFFLAG":
					kind = Holding.ListItemKind.Choice;
					break;
				default:
					continue;
				}
				int id = ParseNumber(element.GetAttribute("uniqueid"), place);
				place++;
				XmlElement title = element["title"];
				XmlElement member = element["CATEGORYMEM"];
				App.Contracts.HoldingDetail detail = null;
				if (member != null)
				{
					// CATEGORYMEM counts categories from 1, the header's indexes from 0.
					categories.TryGetValue(ParseNumber(member.GetAttribute("category"), 0) - 1, out detail);
				}
				holdings.Add(new Holding(id, title != null ? title.InnerText : string.Empty, kind, detail));
				if (kind == Holding.ListItemKind.Table)
				{
					DataSource table = new DataSource();
					table.itemId = id;
					record.tables.Add(table);
				}
			}
			return Tuple.Create(record, (ICollection<Holding>)holdings);
		}

		/// <summary>
		/// A number written in hex ("0x1F") or decimal; anything else gives the fallback.
		/// </summary>
		private static int ParseNumber(string text, int fallback)
		{
			int value;
			if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			{
				return int.TryParse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) ? value : fallback;
			}
			return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : fallback;
		}
	}
}
