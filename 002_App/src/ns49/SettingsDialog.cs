/*
 * A dialog with one control per setting, taken from a SettingItemList built from the project and
 * the device list. On load, each control is added below the previous one and the form grows by its
 * height. The OK handler applies every control that reports changes. Closing then sets
 * DialogResult to OK only if at least one change was applied, and to Cancel otherwise.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ns49
{
    internal sealed class SettingsDialog : Form
    {
        private readonly ns15.ProjectModel project;

        private readonly ns60.DeviceList devices;

        private IContainer components;

        internal Button okButton;

        internal Button cancelButton;

        /// <summary>
        /// Starts as Cancel; only OnOkClicked changes it to OK.
        /// </summary>
        private DialogResult result = DialogResult.Cancel;

        public SettingsDialog(ns15.ProjectModel projectModel, ns60.DeviceList deviceList)
        {
            project = projectModel;
            devices = deviceList;
            ns60.EditorUtilities.InitializeSettingsDialog(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ns34.SettingItemList settings = new ns34.SettingItemList(project, devices);
            Control previous = null;
            foreach (Records.SettingItem item in settings.items)
            {
                ns50.SettingItemControl itemControl = new ns50.SettingItemControl();
                Controls.Add(itemControl);
                itemControl.BringToFront();
                // The form grows once per item: three items 40 pixels high add 120.
                base.Height += itemControl.Height;
                // The first control sits at top 0 and each later one at the previous control's
                // Bottom, so they stack without gaps.
                itemControl.Top = ((previous == null) ? 0 : previous.Bottom);
                // Links the setting to its control after placement, so HasChanges and ApplyChanges
                // can later work from the control alone.
                ns60.EditorUtilities.BindSettingItem(item, itemControl);
                previous = itemControl;
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // Runs on every close, so any DialogResult set elsewhere is replaced by the stored
            // result.
            base.DialogResult = result;
        }

        internal void OnOkClicked(object sender, EventArgs e)
        {
            foreach (object control in base.Controls)
            {
                // Controls without changes are skipped; if none changed, result stays Cancel even
                // after OK is pressed.
                if (control is ns50.SettingItemControl itemControl && ns60.EditorUtilities.HasChanges(itemControl))
                {
                    ns60.EditorUtilities.ApplyChanges(itemControl);
                    result = DialogResult.OK;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
