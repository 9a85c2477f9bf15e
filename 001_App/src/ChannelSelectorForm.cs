/*
 * Form that calls zaz and then routes EnableCheck's CheckedChanged events to zba.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

internal sealed partial class ChannelSelectorForm : LinkThemeForm
{
    private drl state;

    private IContainer components;

    private ComboBox comboBox;

    private Label label;

    public ChannelSelectorForm()
    {
        zaz();
        // This is subscribed after zaz, so check changes made inside zaz do not reach zba.
        EnableCheck.CheckedChanged += new EventHandler(zba);
    }

    protected override void Dispose(bool a)
    {
        if (a && components != null)
        {
            components.Dispose();
        }

        base.Dispose(a);
    }
}
