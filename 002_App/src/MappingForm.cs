/*
 * A form that pairs a tree view in a split container with two buttons, and shows help text in a
 * text box as input controls gain and lose focus. Nested binding classes connect WinForms inputs
 * to ObservableValue targets. Text boxes and check boxes convert their current value with
 * Convert.ChangeType, while combo boxes turn the selected item's int into an int or enum target.
 * The focus handlers either set the help box to a stored text or clear it. Dictionaries link nodes
 * to panels, panels to int indices and controls to actions, and a set holds changed controls.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Collections.Generic;

internal sealed partial class MappingForm : System.Windows.Forms.Form
{
    private System.Windows.Forms.SplitContainer splitContainer;
    private System.Windows.Forms.TreeView treeView;
    private System.Windows.Forms.Button primaryButton;
    private System.Windows.Forms.Button secondaryButton;
    private System.Windows.Forms.TextBox helpTextBox;
    private readonly Dictionary<NamedNode, System.Windows.Forms.Panel> nodePanels = new Dictionary<NamedNode, System.Windows.Forms.Panel>();
    private readonly Dictionary<System.Windows.Forms.Panel, int> panelIndices = new Dictionary<System.Windows.Forms.Panel, int>();
    /// <summary>
    /// Holds one Action per control. changedControls is a HashSet, so adding the same control twice
    /// keeps a single entry.
    /// </summary>
    private readonly Dictionary<System.Windows.Forms.Control, System.Action> controlCommits = new Dictionary<System.Windows.Forms.Control, System.Action>();
    private readonly System.Collections.Generic.HashSet<System.Windows.Forms.Control> changedControls = new System.Collections.Generic.HashSet<System.Windows.Forms.Control>();
    private System.ComponentModel.IContainer components = null;
    public MappingForm() { axpd(); }
    
    private static readonly int spacingLarge = 12;
    private static readonly int spacingSmall = 6;
    private static readonly int spacingMedium = 8;

    /// <summary>
    /// The designer container is disposed only when disposing is true, not during finalization. The
    /// base Form is then always allowed to release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        bool release = disposing && components != null;
        if (release)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private sealed class TextInputBinding<T0>
    {
        public System.Windows.Forms.TextBox Input;
        public MappingForm.FocusBinding<T0> Binding;

        internal void PushText()
        {
            // Convert.ChangeType parses the text for T0, so "42" becomes 42 when T0 is int. Text
            // that does not parse throws FormatException before SetValue runs, which leaves the
            // target unchanged.
            T0 value = (T0)Convert.ChangeType(Input.Text, typeof(T0));
            Binding.Target.SetValue(value);
        }
    }

    private sealed class CheckBoxBinding<T0>
    {
        public System.Windows.Forms.CheckBox Input;
        public MappingForm.FocusBinding<T0> Binding;

        internal void PushChecked()
        {
            // A bool converts to numbers as 1 or 0, so a checked box with T0 int sets 1. With T0
            // bool the value passes through as is.
            T0 value = (T0)Convert.ChangeType(Input.Checked, typeof(T0));
            Binding.Target.SetValue(value);
        }
    }

    private sealed class ComboBoxBinding<T0>
    {
        public MappingForm Owner;
        public string DefaultText;
        public System.Windows.Forms.ComboBox Selector;
        public ObservableValue<T0> Target;

        /// <summary>
        /// Each handler either shows DefaultText in the shared help box or blanks it, depending on
        /// which one is attached to the control.
        /// </summary>
        internal void OnEnterRestoreText(object sender, System.EventArgs e)
        {
            Owner.helpTextBox.Text = DefaultText;
        }
        
        internal void OnEnterClearText(object sender, System.EventArgs e)
        {
            Owner.helpTextBox.Text = null;
        }
        
        internal void OnLeaveRestoreText(object sender, System.EventArgs e)
        {
            Owner.helpTextBox.Text = DefaultText;
        }

        internal void OnLeaveClearText(object sender, System.EventArgs e)
        {
            Owner.helpTextBox.Text = null;
        }
        
        internal void CommitSelection()
        {
            // The selected item must be a ComboItem<int>. Otherwise the as-cast gives null and
            // reading item.Value throws.
            MappingForm.ComboItem<int> item = Selector.SelectedItem as MappingForm.ComboItem<int>;

            // An int target takes the value directly. Any other T0 is treated as an enum, so a
            // Value of 2 becomes the member whose underlying value is 2, and Enum.ToObject throws
            // ArgumentException if T0 is not an enum.
            bool isInt = typeof(T0) == typeof(int);
            if (isInt)
            {
                // The cast goes through object because ObservableValue<T0> cannot be converted
                // straight to ObservableValue<int>. At run time it succeeds, since T0 is int on
                // this path.
                ObservableValue<int> target = (object)Target as ObservableValue<int>;
                target.SetValue(item.Value);
                return;
            }

            T0 value = (T0)Enum.ToObject(typeof(T0), item.Value);
            Target.SetValue(value);
        }
    }

    private sealed class ComboItem<T0>
    {
        public readonly T0 Value;
        public readonly string Label;

        public ComboItem(T0 value, string label)
        {
            Value = value;
            Label = label;
        }

        public override string ToString()
        {
            // A ComboBox with no DisplayMember shows each item's ToString(), so Label is the text
            // the user sees.
            string text = Label;
            return text;
        }
    }

    /// <summary>
    /// The text-box and check-box bindings both use this class for the target they write to and the
    /// help text for their control.
    /// </summary>
    private sealed class FocusBinding<T0>
    {
        public MappingForm Owner;
        public string DefaultText;
        public ObservableValue<T0> Target;

        internal void OnEnterRestoreText(object sender, System.EventArgs e)
        {
            Owner.helpTextBox.Text = DefaultText;
        }

        internal void OnEnterClearText(object sender, System.EventArgs e)
        {
            Owner.helpTextBox.Text = null;
        }

        internal void OnLeaveRestoreText(object sender, System.EventArgs e)
        {
            Owner.helpTextBox.Text = DefaultText;
        }

        internal void OnLeaveClearText(object sender, System.EventArgs e)
        {
            Owner.helpTextBox.Text = null;
        }

        internal void OnGotFocusRestoreText(object sender, System.EventArgs e)
        {
            Owner.helpTextBox.Text = DefaultText;
        }

        internal void OnGotFocusClearText(object sender, System.EventArgs e)
        {
            Owner.helpTextBox.Text = null;
        }
    }

    /// <summary>
    /// Holds a label, a combo box and a string target, with no behavior of its own.
    /// </summary>
    private sealed class ComboSource
    {
        public MappingForm Owner;
        public string Label;
        public System.Windows.Forms.ComboBox Selector;
        public ObservableValue<string> Target;
    }
}
