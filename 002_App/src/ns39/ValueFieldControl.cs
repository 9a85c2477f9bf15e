/*
 * Shows one numeric field as a caption, a value text box and a link, keeps the chosen unit and
 * decimal settings in Selection, and writes edits to the data model. As with the choice row, all
 * instances share one static context menu; its Opening handler stores the owning control in
 * menuOwner for the click handlers that follow and rebuilds the Units submenu from the current
 * unit's group. A held edit in pendingValue is committed by CommitPendingChange, which may ask for
 * confirmation and can remember the answer per record list key in a static dictionary shared by
 * all instances. Unit changes from the submenu or CycleToNextItem go through
 * EditorUtilities.SetValueUnit.
 */
using App.Contracts;
using Dialogs;
using ns60;
using ns11;
using ns15;
using ns2;
using ns21;
using ns26;
using ns27;
using ns34;
using ns49;
using ns63;
using ns3;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ns39
{
    internal sealed partial class ValueFieldControl : ns26.ItemControl
    {
        /// <summary>
        /// Row whose caption last opened the shared menu; every action handler reads it, so
        /// OnMenuOpening must have run first.
        /// </summary>
        private static ValueFieldControl menuOwner;

        /// <summary>
        /// Built once and shared by every instance's caption; OnMenuOpening reads Paste at 1, Undo
        /// Changes at 3, Units at 5, Decimals at 6 and Favorites at 8, counting separators.
        /// </summary>
        private static readonly ContextMenuStrip valueMenu;

        /// <summary>
        /// Text box font enlarged to fit the row height on a non-96-DPI screen and reused by later
        /// instances; stays null at 96 DPI.
        /// </summary>
        private static Font scaledFont;

        /// <summary>
        /// Set after the first DPI check so later instances never measure again.
        /// </summary>
        private static bool fontChecked;

        internal readonly FlagEntryB Record;

        /// <summary>
        /// Value from the base model used by IsActive; stays null unless isRelevant.
        /// </summary>
        private readonly ISeriesItem baseValue;

        internal LinkLabel EditLink;

        internal Label TitleLabel;

        internal CalcResult DefaultSelection;

        private bool hasPendingEdit;

        internal TextBox ValueTextBox;

        internal CalcResult Selection;

        /// <summary>
        /// Keyed by Record.ListKey; true means commit without asking, false means never commit, and
        /// a missing key means ask.
        /// </summary>
        private static readonly Dictionary<ushort, bool> confirmedChanges;

        /// <summary>
        /// Edit held until CommitPendingChange writes or drops it.
        /// </summary>
        private ISeriesItem pendingValue;

        private IContainer components;

        static ValueFieldControl()
        {
            confirmedChanges = new Dictionary<ushort, bool>();
            valueMenu = new ContextMenuStrip();
            valueMenu.SuspendLayout();
            // Keep this order in step with the indices in OnMenuOpening.
            valueMenu.Items.Add("Copy", new Icon(EditorUtilities.GetCopyIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += TextMenuActions.Instance.CopyValue;
            valueMenu.Items.Add("Paste", new Icon(EditorUtilities.GetPasteIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += TextMenuActions.Instance.PasteValue;
            valueMenu.Items.Add(new ToolStripSeparator());
            valueMenu.Items.Add("Undo Changes", new Icon(EditorUtilities.GetUndoChangesIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += TextMenuActions.Instance.UndoChanges;
            valueMenu.Items.Add(new ToolStripSeparator());
            // Units has no click handler of its own; its submenu is rebuilt on every opening.
            valueMenu.Items.Add("Units");
            ToolStripMenuItem decimalsItem = (ToolStripMenuItem)valueMenu.Items.Add("Decimals");
            decimalsItem.DropDownItems.Add("Add Decimal Places", new Icon(EditorUtilities.GetAddDecimalsIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += TextMenuActions.Instance.AddDecimalPlaces;
            decimalsItem.DropDownItems.Add("Subtract Decimal Places", new Icon(EditorUtilities.GetSubtractDecimalsIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += TextMenuActions.Instance.SubtractDecimalPlaces;
            valueMenu.Items.Add(new ToolStripSeparator());
            ToolStripMenuItem favoritesItem = (ToolStripMenuItem)valueMenu.Items.Add("Favorites", new Icon(EditorUtilities.GetFavoritesIcon(), SystemInformation.SmallIconSize).ToBitmap());
            favoritesItem.DropDownItems.Add("Add to Favorites", new Icon(EditorUtilities.GetAddToFavoritesIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += TextMenuActions.Instance.AddToFavorites;
            favoritesItem.DropDownItems.Add("Remove from Favorites", new Icon(EditorUtilities.GetRemoveFromFavoritesIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += TextMenuActions.Instance.RemoveFromFavorites;
            valueMenu.Opening += TextMenuActions.Instance.OnMenuOpening;
            valueMenu.Closing += TextMenuActions.Instance.OnMenuClosing;
            valueMenu.ResumeLayout(false);
        }

        public ValueFieldControl(Holding holding, DataModel dataModel, FlagEntryB record) : this(holding, dataModel, record, EditMode.const_0, null)
        {
        }

        public ValueFieldControl(Holding holding, DataModel dataModel, FlagEntryB record, EditMode editMode, DataModel baseDataModel) : base(holding, dataModel, editMode, baseDataModel)
        {
            // A null record is rejected before any part of the row is built.
            if (record == null)
            {
                throw new ArgumentNullException();
            }
            EditorUtilities.InitializeValueRow(this);
            TitleLabel.Text = EditorUtilities.GetItemCaption(item);
            EditLink.Text = null;
            TitleLabel.MouseEnter += delegate (object sender, EventArgs e)
            {
                EditorUtilities.BeginHover(this);
            };
            TitleLabel.MouseLeave += delegate (object sender, EventArgs e)
            {
                EditorUtilities.EndHover(this);
            };
            ValueTextBox.MouseEnter += delegate (object sender, EventArgs e)
            {
                EditorUtilities.BeginHover(this);
            };
            ValueTextBox.MouseLeave += delegate (object sender, EventArgs e)
            {
                EditorUtilities.EndHover(this);
            };
            EditLink.MouseEnter += delegate (object sender, EventArgs e)
            {
                EditorUtilities.BeginHover(this);
            };
            EditLink.MouseLeave += delegate (object sender, EventArgs e)
            {
                EditorUtilities.EndHover(this);
            };
            // The shared menu is attached to the caption only, so OnMenuOpening finds this row
            // through the label's Parent.
            TitleLabel.ContextMenuStrip = valueMenu;
            if (scaledFont != null)
            {
                ValueTextBox.Font = scaledFont;
            }
            else if (!fontChecked)
            {
                using (Graphics graphics = CreateGraphics())
                {
                    // Only off 96 DPI does the font grow, by 0.01 point per pass, until the text
                    // box is at least as tall as the row.
                    if (Math.Abs(graphics.DpiX - 96f) > float.Epsilon || Math.Abs(graphics.DpiY - 96f) > float.Epsilon)
                    {
                        while (ValueTextBox.Height < Height)
                        {
                            ValueTextBox.Font = new Font(DefaultFont.FontFamily, ValueTextBox.Font.Size + 0.01f, DefaultFont.Style);
                        }
                        scaledFont = ValueTextBox.Font;
                    }
                }
                fontChecked = true;
            }
            Record = record;
            if (isRelevant)
            {
                baseValue = (ISeriesItem)EditorUtilities.GetComparisonValue(baseContext, holding);
            }
            // Runs after Record and baseValue are set.
            UpdateValueDisplay(false);
        }

        /// <summary>
        /// A left click focuses the box and selects all its text, so typing replaces the whole
        /// value.
        /// </summary>
        internal void SelectTextOnClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ValueTextBox.Focus();
                ValueTextBox.SelectAll();
            }
        }

        /// <summary>
        /// Commits a held edit. Whether the dialog's answer is stored for the record type is
        /// decided by IsRememberAnswerChecked on the form; if not stored, the user is asked again next time.
        /// The display is refreshed even with nothing pending.
        /// </summary>
        internal void CommitPendingChange(object sender, EventArgs e)
        {
            if (pendingValue != null)
            {
                // Three cases by the stored answer for this list key: none, so the dialog asks;
                // true, so the value is written without asking; false, so the whole block is
                // skipped and pendingValue is kept, not cleared. E.g. a user who ticked remember
                // and answered no once never sees this list key's edits saved again.
                if (!confirmedChanges.ContainsKey(Record.ListKey) || confirmedChanges[Record.ListKey])
                {
                    bool confirmed = true;
                    if (!confirmedChanges.ContainsKey(Record.ListKey))
                    {
                        using (Form6 form = new Form6())
                        {
                            confirmed = (form.ShowDialog() == DialogResult.Yes);
                            if (EditorUtilities.IsRememberAnswerChecked(form))
                            {
                                // Only a remembered answer is stored; otherwise the key stays
                                // missing and the next commit asks again.
                                confirmedChanges[Record.ListKey] = confirmed;
                            }
                        }
                    }
                    if (confirmed)
                    {
                        context.SetValue(Record, pendingValue, true);
                        Refresh();
                    }
                    // Cleared whether the dialog said yes or no, so a declined edit is dropped.
                    pendingValue = null;
                }
            }
            UpdateValueDisplay(true);
        }

        /// <summary>
        /// Moves to the next unit in the current unit's group, wrapping from the last back to the
        /// first; non-left clicks and groups of fewer than two units do nothing.
        /// </summary>
        internal void CycleToNextItem(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            ItemGroup group = EditorUtilities.FindUnitGroup(Selection.GetUnit());
            if (group != null && group.GetUnits().Count >= 2)
            {
                int i;
                for (i = 0; i < group.GetUnits().Count; i++)
                {
                    if (group.GetUnits()[i].Equals(Selection.GetUnit()))
                    {
                        break;
                    }
                }
                // The current unit is not in its own group, so there is nothing to step from.
                if (i == group.GetUnits().Count)
                {
                    return;
                }
                // E.g. with units [a, b, c] and c selected, i is 2, the last index, so a is
                // chosen.
                IAxisValue nextUnit = (i == group.GetUnits().Count - 1) ? group.GetUnits()[0] : group.GetUnits()[i + 1];
                EditorUtilities.SetValueUnit(this, nextUnit);
            }
        }

        internal void SetSelectedItem(CalcResult selection)
        {
            Selection = selection;
            // Only items with an id below 50000 persist their unit in the display settings; others
            // keep Selection for this row only.
            if (item.id < 50000)
            {
                // Depending on this check against DefaultSelection, the item's stored table unit
                // is removed or replaced with Selection.
                if (Selection.__n64bee2ee77db68a2dda1ab0f(DefaultSelection))
                {
                    EditorUtilities.GetDisplaySettings().RemoveTableUnit(item.id);
                }
                else
                {
                    EditorUtilities.GetDisplaySettings().SetTableUnit(item.id, Selection);
                }
            }
            UpdateValueDisplay(true);
        }

        protected override bool IsSelectable()
        {
            // True when the model holds a change for this record; OnMenuOpening also uses it to
            // enable Undo Changes.
            return context.IsValueChanged(Record);
        }

        protected override bool IsActive()
        {
            // Compares the current value with baseValue, which is null when there is no base
            // comparison.
            return Amount.Differs(EditorUtilities.GetItemValue(context, Record, item, false), baseValue);
        }

        public override void ChangeMode(EditMode editMode)
        {
            base.ChangeMode(editMode);
            UpdateValueDisplay(true);
        }

        protected override void Dispose(bool disposing)
        {
            TitleLabel.ContextMenuStrip = null;
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private sealed class TextMenuActions
        {
            public static readonly TextMenuActions Instance = new TextMenuActions();
            public static EventHandler SharedItemClick;
            internal void CopyValue(object sender, EventArgs e)
            {
                EditorUtilities.CopyValue(menuOwner);
            }

            internal void PasteValue(object sender, EventArgs e)
            {
                EditorUtilities.PasteValue(menuOwner);
            }

            internal void UndoChanges(object sender, EventArgs e)
            {
                DataModel model = menuOwner.context;
                FlagEntryB record = menuOwner.Record;
                EditorUtilities.UndoChanges(record, model);
                // Refreshes the owner's text box after the record is reverted so it shows the
                // restored value.
                menuOwner.UpdateValueDisplay(true);
            }

            internal void AddDecimalPlaces(object sender, EventArgs e)
            {
                EditorUtilities.AddDecimalPlace(menuOwner);
            }

            internal void SubtractDecimalPlaces(object sender, EventArgs e)
            {
                EditorUtilities.SubtractDecimalPlace(menuOwner);
            }

            internal void AddToFavorites(object sender, EventArgs e)
            {
                EditorUtilities.AddToFavorites(menuOwner);
            }

            internal void RemoveFromFavorites(object sender, EventArgs e)
            {
                EditorUtilities.RemoveFromFavorites(menuOwner);
            }

            internal void OnMenuOpening(object sender, CancelEventArgs e)
            {
                menuOwner = ((sender as ContextMenuStrip).SourceControl.Parent as ValueFieldControl);
                CalcResult selection = menuOwner.Selection;
                (sender as ContextMenuStrip).Items[1].Enabled = EditorUtilities.CanPasteValue(menuOwner);
                (sender as ContextMenuStrip).Items[3].Enabled = menuOwner.IsSelectable();
                (sender as ContextMenuStrip).Items[5].Enabled = (selection.GetUnit() != Struct143.plainNumber && selection.GetUnit().GetQuantity() != null);
                if ((sender as ContextMenuStrip).Items[5].Enabled)
                {
                    ((sender as ContextMenuStrip).Items[5] as ToolStripMenuItem).DropDownItems.Clear();
                    ItemGroup group = EditorUtilities.FindUnitGroup(selection.GetUnit());
                    if (group == null || group.GetUnits().Count < 2)
                    {
                        // This early return leaves Units enabled with an empty submenu and skips
                        // the Decimals and Favorites updates below, which keep their state from
                        // the previous opening.
                        return;
                    }
                    foreach (IAxisValue unit in group.GetUnits())
                    {
                        ToolStripItem toolStripItem = ((sender as ContextMenuStrip).Items[5] as ToolStripMenuItem).DropDownItems.Add(unit.GetName() + " (" + unit.GetSymbol() + ")");
                        // OnUnitSelected reads the unit back from Tag.
                        toolStripItem.Tag = unit;
                        // One delegate is created lazily and then reused for every generated item.
                        toolStripItem.Click += SharedItemClick ?? (SharedItemClick = Instance.OnUnitSelected);
                        // The entry for the unit now in use is shown checked.
                        if (unit == selection.GetUnit())
                        {
                            (toolStripItem as ToolStripMenuItem).Checked = true;
                        }
                    }
                }
                ((sender as ContextMenuStrip).Items[6] as ToolStripMenuItem).DropDownItems[1].Enabled = (selection.decimals > 0);
                ((sender as ContextMenuStrip).Items[8] as ToolStripMenuItem).DropDownItems[0].Enabled = (!EditorUtilities.IsFavorite(menuOwner));
                ((sender as ContextMenuStrip).Items[8] as ToolStripMenuItem).DropDownItems[1].Enabled = EditorUtilities.IsFavorite(menuOwner);
            }

            internal void OnUnitSelected(object sender, EventArgs e)
            {
                EditorUtilities.SetValueUnit(menuOwner, (sender as ToolStripMenuItem).Tag as IAxisValue);
            }

            internal void OnMenuClosing(object sender, ToolStripDropDownClosingEventArgs e)
            {
                // Ends the owner's hover state whenever the menu closes.
                EditorUtilities.EndHover(menuOwner);
            }
        }
    }
}
