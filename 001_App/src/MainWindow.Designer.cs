using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The palette editor's layout (missing from the tree, written from the controls the window uses):
/// a tool strip over five tabs that hold the palette's text box and its 21 colour swatches in
/// palette order.
/// </summary>
internal sealed partial class MainWindow
{
    private void InitializeComponent()
    {
        toolStrip = new ToolStrip();
        toolButton1 = new ToolStripButton();
        toolButton2 = new ToolStripButton();
        toolSeparator = new ToolStripSeparator();
        toolDropDown = new ToolStripDropDownButton();
        dropDownItem1 = new ToolStripMenuItem();
        dropDownItem2 = new ToolStripMenuItem();
        toolButton3 = new ToolStripButton();
        tabControl = new TabControl();
        tabPage1 = new TabPage();
        tabPage2 = new TabPage();
        tabPage3 = new TabPage();
        tabPage4 = new TabPage();
        tabPage5 = new TabPage();
        textBox1 = new TextBox();
        PictureBox[] swatches = {
            pictureBox1 = new PictureBox(), pictureBox2 = new PictureBox(), pictureBox3 = new PictureBox(),
            pictureBox4 = new PictureBox(), pictureBox5 = new PictureBox(), pictureBox6 = new PictureBox(),
            pictureBox7 = new PictureBox(), pictureBox8 = new PictureBox(), pictureBox9 = new PictureBox(),
            pictureBox10 = new PictureBox(), pictureBox11 = new PictureBox(), pictureBox12 = new PictureBox(),
            pictureBox13 = new PictureBox(), pictureBox14 = new PictureBox(), pictureBox15 = new PictureBox(),
            pictureBox16 = new PictureBox(), pictureBox17 = new PictureBox(), pictureBox18 = new PictureBox(),
            pictureBox19 = new PictureBox(), pictureBox20 = new PictureBox(), pictureBox21 = new PictureBox()
        };
        toolStrip.SuspendLayout();
        tabControl.SuspendLayout();
        SuspendLayout();
        toolStrip.Items.AddRange(new ToolStripItem[] { toolButton1, toolButton2, toolSeparator, toolDropDown, toolButton3 });
        toolStrip.Name = "toolStrip";
        toolButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
        toolButton1.Name = "toolButton1";
        toolButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
        toolButton2.Name = "toolButton2";
        toolSeparator.Name = "toolSeparator";
        toolDropDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
        toolDropDown.DropDownItems.AddRange(new ToolStripItem[] { dropDownItem1, dropDownItem2 });
        toolDropDown.Name = "toolDropDown";
        dropDownItem1.Name = "dropDownItem1";
        dropDownItem2.Name = "dropDownItem2";
        toolButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
        toolButton3.Name = "toolButton3";
        tabControl.Controls.AddRange(new Control[] { tabPage1, tabPage2, tabPage3, tabPage4, tabPage5 });
        tabControl.Dock = DockStyle.Fill;
        tabControl.Name = "tabControl";
        tabPage1.Name = "tabPage1";
        tabPage2.Name = "tabPage2";
        tabPage3.Name = "tabPage3";
        tabPage4.Name = "tabPage4";
        tabPage5.Name = "tabPage5";
        textBox1.Location = new Point(12, 12);
        textBox1.Name = "textBox1";
        textBox1.Size = new Size(200, 20);
        tabPage2.Controls.Add(textBox1);
        // Swatches 1, 2-5, 6-10, 11-13 and 14-21 go on the five tabs, one under the other.
        TabPage[] pages = { tabPage1, tabPage2, tabPage2, tabPage2, tabPage2, tabPage3, tabPage3, tabPage3,
            tabPage3, tabPage3, tabPage4, tabPage4, tabPage4, tabPage5, tabPage5, tabPage5, tabPage5, tabPage5,
            tabPage5, tabPage5, tabPage5 };
        for (int i = 0; i < swatches.Length; i++)
        {
            int row = pages[i].Controls.Count;
            swatches[i].BorderStyle = BorderStyle.FixedSingle;
            swatches[i].Location = new Point(12, 12 + row * 28);
            swatches[i].Name = "pictureBox" + (i + 1);
            swatches[i].Size = new Size(48, 20);
            pages[i].Controls.Add(swatches[i]);
        }
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(400, 320);
        Controls.Add(tabControl);
        Controls.Add(toolStrip);
        Name = "MainWindow";
        toolStrip.ResumeLayout(false);
        toolStrip.PerformLayout();
        tabControl.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
