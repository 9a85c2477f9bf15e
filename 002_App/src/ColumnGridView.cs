/*
 * Shows the configuration entries of one resource table as grid rows, sorted by address, with the
 * table's typed columns added after the address and name columns. The constructor builds the
 * columns from the table's bindings and then calls LoadConfiguration. LoadConfiguration refills
 * the rows, decides which rows can be edited and styles each argument cell through
 * UpdateCellStyle. Edits come from typed cells or from digit keys on mapped byte columns, and are
 * written back through helper.SetInstallationConfigItems. After an edit, some table kinds reload
 * the whole grid and others restyle only that cell. The internalUpdate flag stops the loader's own
 * cell writes from being sent back as edits.
 */
using C1.Win.FlexGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

sealed class ColumnGridView : StatusBorderControl
{
    /// <summary>
    /// The table being shown; every edit is written back into it.
    /// </summary>
    readonly ResourceTable currentInstallationDetails;
    /// <summary>
    /// Entries fetched with the true flag. UpdateCellStyle compares each cell against the entry
    /// with the same Code and marks differences with deltaColour.
    /// </summary>
    readonly IList<ResourceTable.ResourceEntry> availableSettings;
    readonly HashSet<string> readOnlyAddresses;
    /// <summary>
    /// Comparison entries from secondaryStyle, used for cell border colours. This stays null unless
    /// matchesRule is set and HasMatchingSourceType returns true.
    /// </summary>
    readonly IList<ResourceTable.ResourceEntry>? deltaAvailableVariables;
    /// <summary>
    /// Set for three table kinds. It changes column 0's caption and width, the address lock rules
    /// and how severity is appended to rows.
    /// </summary>
    readonly bool groupMode;
    /// <summary>
    /// True while LoadConfiguration fills the grid, so C1FlexGrid_CellChanged ignores those writes.
    /// </summary>
    bool internalUpdate;
    IContainer? components;
    C1FlexGrid c1FlexGrid;
    public ColumnGridView(EntryRecord currentTab, DescriptorSet helper, ResourceTable installationDetails, HashSet<string> readOnlyAddresses, ViewMode viewMode, DescriptorSet detailsHelper)
        : base(currentTab, helper, viewMode, detailsHelper)
    {
        if (installationDetails is null)
        {
            // Every later step reads installationDetails, so a null table is rejected before the
            // grid is built.
            throw new ArgumentNullException();
        }
        InitializeComponent();
        // Designer sizes are in logical units and are scaled to device units for the current DPI.
        c1FlexGrid.Rows.DefaultSize = LogicalToDeviceUnits(c1FlexGrid.Rows.DefaultSize);
        c1FlexGrid.Cols[0].Width = LogicalToDeviceUnits(c1FlexGrid.Cols[0].Width);

        c1FlexGrid.MouseEnter += C1FlexGrid_MouseEnter;
        c1FlexGrid.AfterScroll += C1FlexGrid_AfterScroll;

        this.currentInstallationDetails = installationDetails;
        availableSettings = helper.GetInstallationConfigItems(installationDetails, true);
        this.readOnlyAddresses = readOnlyAddresses;
        // Comparison data is loaded only when both checks pass. Otherwise deltaAvailableVariables
        // stays null and UpdateCellStyle skips border comparison.
        if (matchesRule)
        {
            if (HasMatchingSourceType())
            {
                deltaAvailableVariables = secondaryStyle.GetAvailableVariables(model.Name, false);
            }
        }
        if (installationDetails.Kind2 == ResourceTable.ResourceKind.JunctionBoxTwoWaySpeech ||
            installationDetails.Kind2 == ResourceTable.ResourceKind.IntelligentBypass ||
            installationDetails.Kind2 == ResourceTable.ResourceKind.IntelligentBypassV2)
        {
            groupMode = true;
            c1FlexGrid.Cols[0].Caption = PngTables.GetString(1042899215);
            c1FlexGrid.Cols[0].Width = LogicalToDeviceUnits(48);
        }
        // Add columns
        foreach (ResourceTable.TypeBinding row in installationDetails.GetTableDetails())
        {
            // LoadConfiguration writes argument j of each entry into grid column 2 + j. This
            // relies on the bindings coming in the same order as each entry's Arguments.
            Column column = c1FlexGrid.Cols.Add();
            column.Caption = row.Name;
            // The binding's Index is used as the column's logical width before DPI scaling.
            column.Width = LogicalToDeviceUnits(row.Index);

            column.DataType = row.TargetType;
            if (row.Lookup != null)
            {
                column.DataMap = row.Lookup;
            }
            // AllReadOnly turns off editing on every added column. Row-level locks are set
            // separately in LoadConfiguration.
            column.AllowEditing = !installationDetails.AllReadOnly;
        }
        LoadConfiguration();
    }
    /// <summary>
    /// Background for cells whose value differs from the matching availableSettings entry.
    /// </summary>
    static readonly Color deltaColour = Application.IsDarkModeEnabled ? System.Drawing.Color.Brown : System.Drawing.Color.Pink;
    static readonly Color normalColour = System.Drawing.SystemColors.Window;
    static readonly Color modifiedColour = Color.ForestGreen;
    /// <summary>
    /// Border colour used when no comparison entry exists for a row's address, or in Version1Mk2
    /// with no comparison data.
    /// </summary>
    static readonly Color deltaReadOnlyColour = Color.FromArgb(207, 207, 207);

    void LoadConfiguration()
    {
        // Set before any cell write, because each assignment can raise CellChanged.
        internalUpdate = true;

        c1FlexGrid.BeginUpdate();

        // Only the header row is kept. In view modes other than the two Version1 modes, the grid
        // stays empty.
        c1FlexGrid.Rows.Count = 1;
        if (stateKind == ViewMode.Version1
            || stateKind == ViewMode.Version1Mk2)
        {
            IList<ResourceTable.ResourceEntry> rows = helper.GetInstallationConfigItems(currentInstallationDetails, false);
            ServerInfo activationStatusRecord = SettingsLookup.GetActivationStatusRecord(helper.SiteId);
            // Falls back to 2 when there is no activation record or its content kind is 0.
            int contentKindValue = activationStatusRecord != null && (int)activationStatusRecord.GetContentKind() != 0 ? (int)activationStatusRecord.GetContentKind() : 2;
            ContentKind2 contentKind = (ContentKind2)contentKindValue;
            rows = rows.OrderBy(entry => entry.Address).ToList();
            // Grid row i + 1 holds rows[i], because row 0 is the header.
            c1FlexGrid.Rows.Count = rows.Count + 1;
            for (int i = 0; i < rows.Count; i++)
            {
                if (readOnlyAddresses.Contains(rows[i].Address))
                {
                    c1FlexGrid.Rows[i + 1].AllowEditing = false;
                }

                // These rules apply only to rows not already locked by readOnlyAddresses. The
                // EditRules exceptions can therefore never unlock a row from that set.
                if (c1FlexGrid.Rows[i + 1].AllowEditing)
                {
                    if (groupMode)
                    {
                        // In group mode the address is parsed as an integer and checked against
                        // SecondaryIds. The EditRules check runs afterwards, so its exception wins
                        // over the lock.
                        if (Int32.TryParse(rows[i].Address, out var address)
                            && LookupTables.SecondaryIds.Contains(address))
                        {
                            c1FlexGrid.Rows[i + 1].AllowEditing = false;
                        }

                        if (EditRules.OutputAddressesThatShouldNotBeReadOnly(address))
                        {
                            c1FlexGrid.Rows[i + 1].AllowEditing = true;
                        }
                    }
                    else
                    {
                        // Otherwise the upper-cased address is checked against EncodedKeys. The
                        // unlock check again runs second and overrides it.
                        if (LookupTables.EncodedKeys.Contains(rows[i].Address.ToUpper()))
                        {
                            c1FlexGrid.Rows[i + 1].AllowEditing = false;
                        }
                        if (EditRules.InputAddressesThatShouldNotBeReadOnly(rows[i].Address.ToUpper()))
                        {
                            c1FlexGrid.Rows[i + 1].AllowEditing = true;
                        }
                    }
                }
                // The entry is kept on the row so UpdateCellStyle, CellChanged and KeyDown can map
                // a grid row back to its entry.
                c1FlexGrid.Rows[i + 1].UserData = rows[i];

                c1FlexGrid[i + 1, 0] = rows[i].Address;
                c1FlexGrid[i + 1, 1] = new NamedFormattable(rows[i].Address, contentKind).GetText();
                ResourceTable.ResourceEntry row = rows[i];
                // In group mode any severity value, including 0, is appended to the address and
                // name cells. Otherwise only a non-zero severity is appended. Column 0 is widened
                // to fit, and the last row processed sets the width.
                if (row.Severity.HasValue)
                {
                    if (groupMode)
                    {
                        c1FlexGrid.Cols[0].Width = LogicalToDeviceUnits(58);
                        c1FlexGrid[i + 1, 0] = c1FlexGrid[i + 1, 0] + PngTables.GetString(1990776731) + row.Severity.Value.ToString(PngTables.GetString(1883109175));
                        c1FlexGrid[i + 1, 1] = c1FlexGrid[i + 1, 1] + PngTables.GetString(1141667563) + ByteFormatter2.Format((ByteKind)row.Severity.Value) + PngTables.GetString(1218220324);
                    }
                    else
                    {
                        if (row.Severity != 0)
                        {
                            c1FlexGrid.Cols[0].Width = LogicalToDeviceUnits(55);
                            c1FlexGrid[i + 1, 0] = c1FlexGrid[i + 1, 0] + PngTables.GetString(711625893) + row.Severity.Value.ToString(PngTables.GetString(845881098));
                            c1FlexGrid[i + 1, 1] = c1FlexGrid[i + 1, 1] + PngTables.GetString(1574009614) + DurationFormatter.Format((DurationKind)row.Severity.Value) + PngTables.GetString(1037954829);
                        }
                    }
                }
                // Each cell is styled right after its value is written, because UpdateCellStyle
                // compares against the cell's current content.
                for (int j = 0; j < rows[i].Arguments.Length; j++)
                {
                    c1FlexGrid[1 + i, 2 + j] = rows[i].Arguments[j];
                    UpdateCellStyle(1 + i, 2 + j);
                }
            }
        }
        // A grid-wide lock applies when the model name is in PrimaryIds, unless EditRules lists it
        // as an exception.
        if (c1FlexGrid.AllowEditing
            && LookupTables.PrimaryIds.Contains(model.Name))
        {
            c1FlexGrid.AllowEditing = false;

            if (EditRules.InputAddressesThatShouldNotBeReadOnly(model.Name))
            {
                c1FlexGrid.AllowEditing = true;
            }
        }
        // EndUpdate runs before the flag is cleared, so any events raised while repainting are
        // still ignored.
        c1FlexGrid.EndUpdate();
        internalUpdate = false;
    }
    /// <summary>
    /// Computes two colours. The background is grey for locked rows, or deltaColour when the value
    /// differs from availableSettings. The border comes from deltaAvailableVariables.
    /// </summary>
    void UpdateCellStyle(int row, int col)
    {
        ResourceTable.ResourceEntry item = (ResourceTable.ResourceEntry)c1FlexGrid.Rows[row].UserData;
        Color readColour = normalColour;
        if (!c1FlexGrid.Rows[row].AllowEditing)
        {
            readColour = Application.IsDarkModeEnabled ? Color.FromArgb(25, 25, 25) : Color.DarkGray;
        }

        // Only the first entry with the same Code decides the background. Grid column col maps to
        // argument index col - 2.
        foreach (ResourceTable.ResourceEntry configItem in availableSettings)
        {
            if (configItem.Code != item.Code)
            {
                continue;
            }
            if (!configItem.Arguments[col - 2].Equals(c1FlexGrid[row, col]))
            {
                readColour = deltaColour;
            }
            break;
        }

        var colour = readColour;
        if (deltaAvailableVariables != null)
        {
            bool found = false;
            int numRows = 0;
            int rowIndex = 0;
            // Counts entries sharing the item's address and records the position of the one with
            // the item's Code. For example, with codes A, B and C at one address and item code B,
            // numRows is 3 and rowIndex is 1.
            foreach (ResourceTable.ResourceEntry cfg in availableSettings)
            {
                if (cfg.Address == item.Address)
                {
                    numRows++;
                    if (cfg.Code == item.Code)
                    {
                        rowIndex = numRows - 1;
                    }
                }
            }
            // With several entries at one address, entries are matched by their position among
            // entries at that address. A single entry is compared with the first comparison entry
            // at its address.
            if (numRows > 1)
            {
                int numReadOnlyRows = 0;
                foreach (ResourceTable.ResourceEntry cfg in deltaAvailableVariables)
                {
                    if (cfg.Address == item.Address)
                    {
                        numReadOnlyRows++;
                    }
                }
                if (numReadOnlyRows != 0)
                {
                    int deltaRow = 0;
                    foreach (ResourceTable.ResourceEntry cfg in deltaAvailableVariables)
                    {
                        if (cfg.Address == item.Address)
                        {
                            deltaRow++;
                            // Picks the comparison entry at the same position, or the last one
                            // when the comparison has fewer. For example, if the comparison has 2
                            // entries and rowIndex is 2, the second entry is chosen when deltaRow
                            // reaches 2.
                            if (deltaRow - 1 == rowIndex || deltaRow == numReadOnlyRows)
                            {
                                if (!c1FlexGrid[row, col].Equals(cfg.Arguments[col - 2]))
                                {
                                    colour = modifiedColour;
                                }
                                found = true;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (ResourceTable.ResourceEntry cfg in deltaAvailableVariables)
                {
                    if (cfg.Address == item.Address)
                    {
                        if (!c1FlexGrid[row, col].Equals(cfg.Arguments[col - 2]))
                        {
                            colour = modifiedColour;
                        }
                        found = true;
                        break;
                    }
                }
            }
            // Also reached when the comparison has no entries at the address. That case uses the
            // grey border, not the modified colour.
            if (!found)
            {
                colour = deltaReadOnlyColour;
            }
        }
        else if (stateKind == ViewMode.Version1Mk2)
        {
            colour = deltaReadOnlyColour;
        }
        if (readColour == normalColour && colour == normalColour)
        {
            // Cells with no highlight go back to the row's own style.
            c1FlexGrid.SetCellStyle(row, col, c1FlexGrid.Rows[row].Style);
        }
        else
        {
            // The style name joins both colour names, so each background and border pair is
            // created once and then reused from Styles.
            string styleName = readColour.ToString() + colour.ToString();
            if (c1FlexGrid.Styles.Contains(styleName))
            {
                c1FlexGrid.SetCellStyle(row, col, c1FlexGrid.Styles[styleName]);
                return;
            }
            CellStyle style = c1FlexGrid.Styles.Add(styleName);
            style.BackColor = readColour;
            style.Border.Color = colour;
            style.Border.Style = BorderStyleEnum.Double;
            style.Border.Width = 2;
            c1FlexGrid.SetCellStyle(row, col, style);
        }
    }
    /// <summary>
    /// Keeps the name column filling whatever width the other visible columns leave.
    /// </summary>
    private void C1FlexGrid_Resize(object sender, EventArgs e)
    {
        int width = 0;
        for (int i = 0; i < c1FlexGrid.Cols.Count; i++)
        {
            if (i != 1 && c1FlexGrid.Cols[i].Visible)
            {
                width += c1FlexGrid.Cols[i].Width;
            }
        }

        // Width minus the border difference equals ClientSize.Width. For example, a client width
        // of 480 with 200 used by other columns gives column 1 a width of 280.
        c1FlexGrid.Cols[1].Width = c1FlexGrid.Width - (c1FlexGrid.Width - c1FlexGrid.ClientSize.Width) - width;
    }

    void C1FlexGrid_CellChanged(object sender, RowColEventArgs e)
    {
        // Skips writes made by LoadConfiguration and any change to the header row.
        if (internalUpdate || e.Row == 0)
        {
            return;
        }

        ResourceTable.ResourceEntry item = (ResourceTable.ResourceEntry)c1FlexGrid.Rows[e.Row].UserData;

        // The argument index is the grid column minus the two fixed columns.
        helper.SetInstallationConfigItems(currentInstallationDetails, item, e.Col - 2, c1FlexGrid[e.Row, e.Col]);

        if (currentInstallationDetails.Kind2 == ResourceTable.ResourceKind.JunctionBoxVsd_Link
            || currentInstallationDetails.Kind2 == ResourceTable.ResourceKind.ComprehensiveConfiguration
            || currentInstallationDetails.Kind2 == ResourceTable.ResourceKind.NonFixedConfiguration1
            || currentInstallationDetails.Kind2 == ResourceTable.ResourceKind.DualConfiguration
            || currentInstallationDetails.Kind2 == ResourceTable.ResourceKind.ControllerLed
            || currentInstallationDetails.Kind2 == ResourceTable.ResourceKind.ExtendedConfiguration)
        {
            // LoadConfiguration resets the row count, so the selection and scroll position are
            // saved first and restored after the reload.
            CellRange sel = c1FlexGrid.Selection;
            System.Drawing.Point prevScrollPos = c1FlexGrid.ScrollPosition;
            LoadConfiguration();
            c1FlexGrid.Select(sel);
            c1FlexGrid.ScrollPosition = prevScrollPos;
        }
        else
        {
            UpdateCellStyle(e.Row, e.Col);
        }
    }
    /// <summary>
    /// Lets digits 1 to 9 pick an entry from a mapped byte column without opening the dropdown.
    /// This works only on an editable data row.
    /// </summary>
    void C1FlexGrid_KeyDown(object sender, KeyEventArgs e)
    {
        if (c1FlexGrid.Row > 0
            && c1FlexGrid.Rows[c1FlexGrid.Row].AllowEditing
            && c1FlexGrid.Cols[c1FlexGrid.Col].DataType == typeof(byte)
            && c1FlexGrid.Cols[c1FlexGrid.Col].DataMap != null)
        {
            // Check if 1-9 are pressed on number pad or keyboard
            int setIndex = -1;
            if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
            {
                setIndex = 1;
            }
            if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
            {
                setIndex = 2;
            }
            if (e.KeyCode == Keys.D3 || e.KeyCode == Keys.NumPad3)
            {
                setIndex = 3;
            }
            if (e.KeyCode == Keys.D4 || e.KeyCode == Keys.NumPad4)
            {
                setIndex = 4;
            }
            if (e.KeyCode == Keys.D5 || e.KeyCode == Keys.NumPad5)
            {
                setIndex = 5;
            }
            if (e.KeyCode == Keys.D6 || e.KeyCode == Keys.NumPad6)
            {
                setIndex = 6;
            }
            if (e.KeyCode == Keys.D7 || e.KeyCode == Keys.NumPad7)
            {
                setIndex = 7;
            }
            if (e.KeyCode == Keys.D8 || e.KeyCode == Keys.NumPad8)
            {
                setIndex = 8;
            }
            if (e.KeyCode == Keys.D9 || e.KeyCode == Keys.NumPad9)
            {
                setIndex = 9;
            }
            // Digit N selects the Nth pair in the dictionary's enumeration order. For example,
            // pressing 3 picks the third pair. If the map has fewer pairs, or the map is not a
            // byte-to-string dictionary, nothing changes, but the key is still consumed.
            if (setIndex != -1)
            {
                // Get list of items in drop down
                if (c1FlexGrid.Cols[c1FlexGrid.Col].DataMap is Dictionary<byte, string> values)
                {
                    int i = 0;
                    byte key = 0;
                    string? value = null;
                    foreach (KeyValuePair<byte, string> kvp in values)
                    {
                        if (i == setIndex - 1)
                        {
                            key = kvp.Key;
                            value = kvp.Value;
                            break;
                        }
                        i++;
                    }
                    if (value is not null)
                    {
                        // Update value if we have an item
                        c1FlexGrid[c1FlexGrid.Row, c1FlexGrid.Col] = key;
                        // The value is sent to helper here directly, as in C1FlexGrid_CellChanged,
                        // using column minus two as the argument index.
                        ResourceTable.ResourceEntry item = (ResourceTable.ResourceEntry)c1FlexGrid.Rows[c1FlexGrid.Row].UserData;
                        helper.SetInstallationConfigItems(currentInstallationDetails, item, c1FlexGrid.Col - 2, key);
                        if (currentInstallationDetails.Kind2 == ResourceTable.ResourceKind.JunctionBoxVsd_Link
                            || currentInstallationDetails.Kind2 == ResourceTable.ResourceKind.ComprehensiveConfiguration
                            || currentInstallationDetails.Kind2 == ResourceTable.ResourceKind.NonFixedConfiguration1
                            || currentInstallationDetails.Kind2 == ResourceTable.ResourceKind.ControllerLed
                            || currentInstallationDetails.Kind2 == ResourceTable.ResourceKind.DualConfiguration
                            || currentInstallationDetails.Kind2 == ResourceTable.ResourceKind.ExtendedConfiguration)
                        {
                            CellRange sel = c1FlexGrid.Selection;
                            System.Drawing.Point prevScrollPos = c1FlexGrid.ScrollPosition;
                            LoadConfiguration();
                            c1FlexGrid.Select(sel);
                            c1FlexGrid.ScrollPosition = prevScrollPos;
                        }
                        else
                        {
                            UpdateCellStyle(c1FlexGrid.Row, c1FlexGrid.Col);
                        }
                    }
                }
                // The digit is swallowed so it does not also reach the grid's editor.
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// True when helper and secondaryStyle give the model's table the same Kind2, which is the
    /// condition for loading comparison data.
    /// </summary>
    protected sealed override bool HasMatchingSourceType()
    {
        return helper.GetTable(model.Name).Kind2 == secondaryStyle.GetTable(model.Name).Kind2;
    }
    /// <summary>
    /// Rows and styles depend on stateKind, so the grid is rebuilt after the base class applies the
    /// new mode.
    /// </summary>
    public override void ApplyMode(ViewMode mode)
    {
        base.ApplyMode(mode);
        LoadConfiguration();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Sets up the grid and attaches the CellChanged, KeyDown and Resize handlers. The initial 12
    /// rows are replaced as soon as LoadConfiguration runs.
    /// </summary>
    void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ColumnGridView));
        c1FlexGrid = new C1FlexGrid();
        ((ISupportInitialize)c1FlexGrid).BeginInit();
        SuspendLayout();
        c1FlexGrid.AllowDragging = AllowDraggingEnum.None;
        c1FlexGrid.AllowResizing = AllowResizingEnum.None;
        c1FlexGrid.AllowSorting = AllowSortingEnum.None;
        c1FlexGrid.ColumnInfo = CipherTables12.GetString(1933358690) + CipherTables12.GetString(902377815) + CipherTables12.GetString(534621);
        c1FlexGrid.Dock = DockStyle.Fill;
        c1FlexGrid.FocusRect = FocusRectEnum.Solid;
        c1FlexGrid.HighLight = HighLightEnum.WithFocus;
        c1FlexGrid.Location = new System.Drawing.Point(0, 0);
        c1FlexGrid.Rows.Count = 12;
        c1FlexGrid.Rows.DefaultSize = 19;
        c1FlexGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        c1FlexGrid.SelectionMode = SelectionModeEnum.Row;
        c1FlexGrid.Size = new System.Drawing.Size(505, 293);
        c1FlexGrid.StyleInfo = resources.GetString(CipherTables12.GetString(1517156382));
        c1FlexGrid.TabIndex = 0;
        c1FlexGrid.CellChanged += C1FlexGrid_CellChanged;
        c1FlexGrid.KeyDown += C1FlexGrid_KeyDown;
        c1FlexGrid.Resize += C1FlexGrid_Resize;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(c1FlexGrid);
        Size = new System.Drawing.Size(505, 293);
        ((ISupportInitialize)c1FlexGrid).EndInit();
        ResumeLayout(false);
    }

    /// <summary>
    /// Raises mouseEntered with the current model and helper, if anything is subscribed.
    /// </summary>
    void C1FlexGrid_MouseEnter(object? sender, EventArgs e)
    {
        if (mouseEntered != null)
        {
            mouseEntered(model, helper);
        }
    }

    /// <summary>
    /// Repaints the whole grid after each scroll.
    /// </summary>
    void C1FlexGrid_AfterScroll(object sender, RangeEventArgs e)
    {
        c1FlexGrid.Refresh();
    }
}
