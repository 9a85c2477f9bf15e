/*
 * Shows one choice field as a caption label beside a combo box and writes the user's pick back to
 * the data model as the item's text. All instances share one static context menu attached to each
 * caption. When it opens, the handler records the owning control in the static menuOwner, and
 * every menu action then works on that control, so Opening must run before any click. The
 * constructor builds the row, wires hover tracking, sizes the combo font for the screen DPI once
 * for all instances, and fills the box; ChangeMode and Undo Changes refill it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ns15;
using ns2;
using ns26;
using ns49;
using ns60;
using ns62;
namespace ComboControls
{
    internal sealed class ComboFieldControl : ns26.ItemControl
    {
        /// <summary>
        /// Row whose caption last opened the shared menu; set in OnMenuOpening and read by every
        /// action handler, so it stays pointing at that row until the menu opens elsewhere.
        /// </summary>
        private static ComboFieldControl menuOwner;

        /// <summary>
        /// Built once in the static constructor and assigned to every instance's TitleLabel;
        /// OnMenuOpening reads its items by position.
        /// </summary>
        private static readonly ContextMenuStrip comboMenu;

        /// <summary>
        /// Combo font enlarged to fit the row height on a non-96-DPI screen and reused by later
        /// instances; stays null at 96 DPI.
        /// </summary>
        private static Font scaledFont;

        /// <summary>
        /// Set after the first DPI check so later instances never measure again, whether or not a
        /// scaled font was made.
        /// </summary>
        private static bool fontChecked;

        internal readonly CardInfo Cell;

        internal readonly string OriginalValue;

        internal ComboBox ValueComboBox;

        internal Label TitleLabel;

        /// <summary>
        /// While true, OnSelectionChanged writes nothing to the model.
        /// </summary>
        internal bool Updating;

        /// <summary>
        /// Index last written to the model; starting at -1 means any selection at index 0 or above
        /// counts as new.
        /// </summary>
        internal int LastIndex = -1;

        private IContainer components;

        static ComboFieldControl()
        {
            comboMenu = new ContextMenuStrip();
            comboMenu.SuspendLayout();
            // Item order matters: OnMenuOpening enables Paste at index 1, Undo Changes at 3 and
            // the Favorites submenu at 5, counting separators, so adding or moving an item means
            // updating those indices.
            comboMenu.Items.Add("Copy", new Icon(EditorUtilities.GetCopyIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += ComboMenuActions.Instance.CopyValue;
            comboMenu.Items.Add("Paste", new Icon(EditorUtilities.GetPasteIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += ComboMenuActions.Instance.PasteValue;
            comboMenu.Items.Add(new ToolStripSeparator());
            comboMenu.Items.Add("Undo Changes", new Icon(EditorUtilities.GetUndoChangesIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += ComboMenuActions.Instance.UndoChanges;
            comboMenu.Items.Add(new ToolStripSeparator());
            ToolStripMenuItem favoritesItem = (ToolStripMenuItem)comboMenu.Items.Add("Favorites", new Icon(EditorUtilities.GetFavoritesIcon(), SystemInformation.SmallIconSize).ToBitmap());
            favoritesItem.DropDownItems.Add("Add to Favorites", new Icon(EditorUtilities.GetAddToFavoritesIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += ComboMenuActions.Instance.AddToFavorites;
            favoritesItem.DropDownItems.Add("Remove from Favorites", new Icon(EditorUtilities.GetRemoveFromFavoritesIcon(), SystemInformation.SmallIconSize).ToBitmap()).Click += ComboMenuActions.Instance.RemoveFromFavorites;
            // Opening captures the owning row before any click handler reads menuOwner; Closing
            // ends that row's hover.
            comboMenu.Opening += ComboMenuActions.Instance.OnMenuOpening;
            comboMenu.Closing += ComboMenuActions.Instance.OnMenuClosing;
            comboMenu.ResumeLayout(false);
        }

        public ComboFieldControl(Holding holding, DataModel dataModel, CardInfo cell) : this(holding, dataModel, cell, EditMode.const_0, null)
        {
        }

        public ComboFieldControl(Holding holding, DataModel dataModel, CardInfo cell, EditMode editMode, DataModel baseDataModel) : base(holding, dataModel, editMode, baseDataModel)
        {
            // A null cell is rejected before any part of the row is built.
            if (cell == null)
            {
                throw new ArgumentNullException();
            }
            EditorUtilities.InitializeChoiceRow(this);
            TitleLabel.Text = EditorUtilities.GetItemCaption(item);
            TitleLabel.MouseEnter += delegate (object sender, EventArgs e)
            {
                EditorUtilities.BeginHover(this);
            };
            TitleLabel.MouseLeave += delegate (object sender, EventArgs e)
            {
                EditorUtilities.EndHover(this);
            };
            ValueComboBox.MouseEnter += delegate (object sender, EventArgs e)
            {
                EditorUtilities.BeginHover(this);
            };
            ValueComboBox.MouseLeave += delegate (object sender, EventArgs e)
            {
                EditorUtilities.EndHover(this);
            };
            TitleLabel.ContextMenuStrip = comboMenu;
            // A font already scaled by an earlier instance is reused; otherwise only the first
            // instance measures.
            if (scaledFont != null)
            {
                ValueComboBox.Font = scaledFont;
            }
            else if (!fontChecked)
            {
                using (Graphics graphics = CreateGraphics())
                {
                    // Only when either axis differs from 96 DPI does the font grow, by 0.01 point
                    // per pass, until the combo box is at least as tall as this row; e.g. a
                    // 17-pixel box in a 20-pixel row keeps growing until it reports 20 or more.
                    if (Math.Abs(graphics.DpiX - 96f) > float.Epsilon || Math.Abs(graphics.DpiY - 96f) > float.Epsilon)
                    {
                        while (ValueComboBox.Height < Height)
                        {
                            ValueComboBox.Font = new Font(DefaultFont.FontFamily, ValueComboBox.Font.Size + 0.01f, DefaultFont.Style);
                        }
                        scaledFont = ValueComboBox.Font;
                    }
                }
                fontChecked = true;
            }
            // Set before UpdateChoiceDisplay fills the box, which reads it.
            Cell = cell;
            // Without a base comparison OriginalValue stays null, so IsActive compares the current
            // text against null.
            if (isRelevant)
            {
                OriginalValue = EditorUtilities.GetComparisonChoiceText(baseContext, holding.id);
            }
            EditorUtilities.UpdateChoiceDisplay(this, true, false);
        }

        internal void FocusOnClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ValueComboBox.Focus();
            }
        }

        internal void OnSelectionChanged(object sender, EventArgs e)
        {
            // Writes only when not Updating and the index really changed, so reselecting the same
            // entry stores nothing.
            if (!Updating && ValueComboBox.SelectedIndex != LastIndex)
            {
                LastIndex = ValueComboBox.SelectedIndex;
                context.SetChoice(Cell, ValueComboBox.SelectedItem.ToString());
                Refresh();
            }
        }

        /// <summary>
        /// True when the model holds a change for this cell; OnMenuOpening also uses it to enable
        /// Undo Changes.
        /// </summary>
        protected override bool IsSelectable()
        {
            return EditorUtilities.IsChoiceChanged(context, Cell);
        }

        protected override bool IsActive()
        {
            return EditorUtilities.GetChoiceText(context, Cell, false) != OriginalValue;
        }

        public override void ChangeMode(EditMode editMode)
        {
            base.ChangeMode(editMode);
            EditorUtilities.UpdateChoiceDisplay(this, true, true);
        }

        protected override void Dispose(bool disposing)
        {
            // The menu is static and outlives this row, so the label's reference to it is cleared
            // before disposal.
            TitleLabel.ContextMenuStrip = null;
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private sealed class ComboMenuActions
        {
            public static readonly ComboMenuActions Instance = new ComboMenuActions();
            internal void CopyValue(object sender, EventArgs e)
            {
                EditorUtilities.CopyChoice(menuOwner);
            }

            internal void PasteValue(object sender, EventArgs e)
            {
                EditorUtilities.PasteChoice(menuOwner);
            }

            internal void UndoChanges(object sender, EventArgs e)
            {
                // Reverts the cell in the owner's model, then refills the owner's combo box so it
                // shows the restored value.
                DataModel model = menuOwner.context;
                CardInfo cell = menuOwner.Cell;
                EditorUtilities.UndoChanges(cell, model);
                EditorUtilities.UpdateChoiceDisplay(menuOwner, false, true);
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
                // The menu is attached to TitleLabel, so SourceControl is the label and its Parent
                // is taken as the owning row.
                menuOwner = ((sender as ContextMenuStrip).SourceControl.Parent as ComboFieldControl);
                (sender as ContextMenuStrip).Items[1].Enabled = EditorUtilities.CanPasteChoice(menuOwner);
                (sender as ContextMenuStrip).Items[3].Enabled = menuOwner.IsSelectable();
                ((sender as ContextMenuStrip).Items[5] as ToolStripMenuItem).DropDownItems[0].Enabled = (!EditorUtilities.IsFavorite(menuOwner));
                ((sender as ContextMenuStrip).Items[5] as ToolStripMenuItem).DropDownItems[1].Enabled = EditorUtilities.IsFavorite(menuOwner);
            }

            internal void OnMenuClosing(object sender, ToolStripDropDownClosingEventArgs e)
            {
                EditorUtilities.EndHover(menuOwner);
            }
        }
    }
}
