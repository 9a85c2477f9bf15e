/*
 * A report window that lists attachments as plain text under category headings and also serves as
 * a progress sink for background work. Both IProgress implementations switch to the UI thread with
 * Invoke when called from elsewhere, writing the status label and, for the tuple form, the
 * progress bar. AppendAttachments sorts items by a fixed category rank and then by their D field,
 * so each heading is written once. The toolbar and a right-click menu let the user save the text
 * to a file or copy all or part of it.
 */
using App.Annotations;
using App.Notes;
using ns60;
using ns46;
using ns47;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ns58
{
    internal sealed partial class Form51 : Form, IProgress<Tuple<int, string>>, IProgress<string>
    {
        /// <summary>
        /// Rank used to order report sections; a category string not listed here makes the sort's
        /// dictionary lookup throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<string, int> CategoryOrder = new Dictionary<string, int>
        {
          {
            "Specific Controller",
            1
          },
          {
            "Specific Vehicle",
            2
          },
          {
            "Controller Type",
            3
          },
          {
            "Vehicle Type",
            4
          },
          {
            "Vehicle Type Group",
            5
          },
          {
            "Specific Vehicle Enhancement",
            6
          },
          {
            "Vehicle Type Enhancement",
            7
          },
          {
            "Vehicle Type Group Enhancement",
            8
          }
        };
        private readonly IDeviceContext deviceContext;
        private readonly IConverterHost converterHost;
        private readonly string identifier;
        private IContainer components;
        internal ToolStrip mainToolStrip;
        internal StatusStrip statusBar;
        internal ToolStripStatusLabel statusLabel;
        internal ToolStripProgressBar progressBar;
        internal ToolStripButton saveButton;
        internal RichTextBox reportTextBox;
        internal ToolStripSeparator separator;
        internal ToolStripButton copyButton;

        public Form51(IDeviceContext deviceContext, IConverterHost converterHost, string identifier)
        {
            // Runs before the constructor arguments are stored.
            EditorUtilities.InitializeSuiteInfoForm(this);
            this.deviceContext = deviceContext;
            this.converterHost = converterHost;
            this.identifier = identifier;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape with no modifier keys closes the window; returning true marks the key as
            // handled so it is not processed further.
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        internal void OnSaveClick(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Text Files (*.txt)|*.txt";
                saveFileDialog.DefaultExt = "txt";
                saveFileDialog.FileName = "ELDEVOSuiteInfo.txt";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Writes the text box content as plain text, dropping any formatting; any
                        // exception is reported in a message box instead of escaping the handler.
                        this.reportTextBox.SaveFile(saveFileDialog.FileName, RichTextBoxStreamType.PlainText);
                        return;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Unable to save file." + Environment.NewLine + ex.Message, "Save File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }
        }

        private void AppendAttachments(ICollection<IAttachment> attachments)
        {
            List<ReportItem> list = new List<ReportItem>();
            foreach (IAttachment attachment in attachments)
            {
                ReportItem item = EditorUtilities.CreateReportItem(attachment);
                // Summary and detail items are left out of the report.
                if (!(item is SummaryItem) && !(item is DetailItem))
                {
                    list.Add(item);
                }
            }
            // Items of different categories are ordered by their CategoryOrder rank, so "Specific
            // Controller" (1) comes before "Vehicle Type" (4); items of the same category are
            // ordered by their D field with an ordinal comparison.
            list.Sort((ReportItem left, ReportItem right) => EditorUtilities.GetRecordField(left, "t") != EditorUtilities.GetRecordField(right, "t") ? Form51.CategoryOrder[EditorUtilities.GetRecordField(left, "t")].CompareTo(Form51.CategoryOrder[EditorUtilities.GetRecordField(right, "t")]) : string.Compare(EditorUtilities.GetRecordField(left, "D"), EditorUtilities.GetRecordField(right, "D"), StringComparison.Ordinal));
            string currentCategory = null;
            foreach (ReportItem item in list)
            {
                // Because the list is sorted by category, the heading changes only when a new
                // category starts, so each heading appears once.
                if (EditorUtilities.GetRecordField(item, "t") != currentCategory)
                {
                    this.reportTextBox.Text += Environment.NewLine + "[" + EditorUtilities.GetRecordField(item, "t") + "]" + Environment.NewLine;
                    currentCategory = EditorUtilities.GetRecordField(item, "t");
                }
                this.reportTextBox.Text += EditorUtilities.GetRecordField(item, "D");
                if (!string.IsNullOrEmpty(EditorUtilities.GetRecordField(item, "d")))
                {
                    this.reportTextBox.Text += ", " + EditorUtilities.GetRecordField(item, "d");
                }
                if (!string.IsNullOrEmpty(EditorUtilities.GetRecordField(item, "n")))
                {
                    this.reportTextBox.Text += ", [" + EditorUtilities.GetRecordField(item, "n") + "]";
                }
                // When imethod_4 is 0 only the imethod_5 value is shown in parentheses; otherwise
                // the amount kind's name is put in front of it.
                if (item.imethod_4() == 0)
                {
                    this.reportTextBox.Text = string.Concat(new object[]
                    {
                        this.reportTextBox.Text,
                        ", (",
                        item.imethod_5(),
                        ")",
                        Environment.NewLine
                    });
                }
                else
                {
                    this.reportTextBox.Text = string.Concat(new object[]
                    {
                        this.reportTextBox.Text,
                        ", (",
                        EditorUtilities.GetAmountKindName(item.imethod_4()),
                        ": ",
                        item.imethod_5(),
                        ")",
                        Environment.NewLine
                    });
                }
            }
        }

        internal void ShowContextMenu(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Each right click builds a new two-item menu and replaces the text box's menu
                // with it.
                ContextMenu contextMenu = new ContextMenu();
                MenuItem menuItem = new MenuItem("Copy All");
                menuItem.Click += new EventHandler(this.OnCopyAllClick);
                contextMenu.MenuItems.Add(menuItem);
                menuItem = new MenuItem("Copy Selection");
                menuItem.Click += new EventHandler(this.OnCopySelectionClick);
                contextMenu.MenuItems.Add(menuItem);
                this.reportTextBox.ContextMenu = contextMenu;
            }
        }

        void IProgress<Tuple<int, string>>.Report(Tuple<int, string> value)
        {
            // Invoke is synchronous, so the status text is written before the progress value is
            // handled.
            if (base.InvokeRequired)
            {
                base.Invoke(new MethodInvoker(delegate
                {
                    this.statusLabel.Text = "Status: " + value.Item2;
                }));
            }
            else
            {
                this.statusLabel.Text = "Status: " + value.Item2;
            }
            // Values above 100 are clamped to 100; values below are used as they are.
            int num = value.Item1;
            if (num > 100)
            {
                num = 100;
            }
            if (base.InvokeRequired)
            {
                // The bar is first set one step past the target and then back to it, e.g. 40
                // becomes 41 then 40; at 100 there is no higher step, so it goes 100, 99 and then
                // back to 100 instead.
                if (num <= 99)
                {
                    base.Invoke(new MethodInvoker(delegate
                    {
                        this.progressBar.Value = num + 1;
                    }));
                }
                else
                {
                    base.Invoke(new MethodInvoker(this.SetProgressFull));
                    base.Invoke(new MethodInvoker(this.SetProgressAlmostFull));
                }
                base.Invoke(new MethodInvoker(delegate
                {
                    this.progressBar.Value = num;
                }));
                return;
            }
            // Same step-past-then-back sequence as above, run directly because the caller is
            // already on the UI thread.
            if (num <= 99)
            {
                this.progressBar.Value = num + 1;
            }
            else
            {
                this.progressBar.Value = 100;
                this.progressBar.Value = 99;
            }
            this.progressBar.Value = num;
        }

        void IProgress<string>.Report(string value)
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new MethodInvoker(delegate
                {
                    this.statusLabel.Text = "Status: " + value;
                }));
                return;
            }
            this.statusLabel.Text = "Status: " + value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnCopyAllClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.reportTextBox.Text))
            {
                // The RichTextBox text uses bare line feeds, so each is turned into a carriage
                // return and line feed pair before being placed on the clipboard.
                Clipboard.SetText(this.reportTextBox.Text.Replace("\n", "\r\n"));
            }
        }

        private void OnCopySelectionClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.reportTextBox.Text))
            {
                // Copies only the current selection; the check is on the whole text, so an empty
                // selection in non-empty text still reaches Copy.
                this.reportTextBox.Copy();
            }
        }

        /// <summary>
        /// Bound into a MethodInvoker by the cross-thread branch of the progress report, together
        /// with SetProgressAlmostFull.
        /// </summary>
        private void SetProgressFull()
        {
            this.progressBar.Value = 100;
        }

        private void SetProgressAlmostFull()
        {
            this.progressBar.Value = 99;
        }
    }
}
