/*
 * User control holding four labels and a check box for one setting item, set up by a helper in the
 * constructor. Disposing it releases its component container when one exists.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ns50
{
    internal sealed class SettingItemControl : UserControl
    {
        /// <summary>
        /// Internal and not assigned by this class's own code.
        /// </summary>
        internal Records.SettingItem settingItem;

        private IContainer components;

        internal Label nameLabel;

        internal Label valueLabel;

        internal Label unitLabel;

        internal Label hintLabel;

        internal CheckBox enabledCheckBox;

        public SettingItemControl()
        {
            ns60.EditorUtilities.InitializeSettingItemControl(this);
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
