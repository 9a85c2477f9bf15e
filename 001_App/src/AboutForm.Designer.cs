using System.ComponentModel;
using System.Windows.Forms;

partial class AboutForm {

    IContainer components;
    ToolStrip toolStrip1;
    ToolStripButton toolStripButton1;
    ToolStripButton toolStripButton2;
    ToolStripSeparator toolStripSeparator1;
    ToolStripDropDownButton toolStripDropDownButton1;
    ToolStripMenuItem toolStripMenuItem1;
    ToolStripButton toolStripButton3;
    Panel panel1;
    ToolStripMenuItem toolStripMenuItem2;
    Label label1;
    TextBox textBox1;
    Label label2;
    Label label3;
    Label label4;
    Label label5;
    PictureBox pictureBox1;
    PictureBox pictureBox2;
    Label label6;
    Label label7;
    Label label8;
    Label label9;
    Label label10;
    Label label11;
    Label label12;
    PictureBox pictureBox3;
    PictureBox pictureBox4;
    PictureBox pictureBox5;
    PictureBox pictureBox6;
    PictureBox pictureBox7;
    Label label13;
    PictureBox pictureBox8;

    /// <summary>
    /// The layout (its designer code was missing): a tool strip over a panel with the palette's
    /// text box and its first eight colour swatches.
    /// </summary>
    void xbj() {
        toolStrip1 = new ToolStrip();
        toolStripButton1 = new ToolStripButton();
        toolStripButton2 = new ToolStripButton();
        toolStripSeparator1 = new ToolStripSeparator();
        toolStripDropDownButton1 = new ToolStripDropDownButton();
        toolStripMenuItem1 = new ToolStripMenuItem();
        toolStripMenuItem2 = new ToolStripMenuItem();
        toolStripButton3 = new ToolStripButton();
        panel1 = new Panel();
        textBox1 = new TextBox();
        PictureBox[] swatches = {
            pictureBox1 = new PictureBox(), pictureBox2 = new PictureBox(), pictureBox3 = new PictureBox(),
            pictureBox4 = new PictureBox(), pictureBox5 = new PictureBox(), pictureBox6 = new PictureBox(),
            pictureBox7 = new PictureBox(), pictureBox8 = new PictureBox()
        };
        toolStrip1.SuspendLayout();
        panel1.SuspendLayout();
        SuspendLayout();
        toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButton1, toolStripButton2, toolStripSeparator1, toolStripDropDownButton1, toolStripButton3 });
        toolStrip1.Name = "toolStrip1";
        toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
        toolStripButton1.Name = "toolStripButton1";
        toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
        toolStripButton2.Name = "toolStripButton2";
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
        toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2 });
        toolStripDropDownButton1.Name = "toolStripDropDownButton1";
        toolStripMenuItem1.Name = "toolStripMenuItem1";
        toolStripMenuItem2.Name = "toolStripMenuItem2";
        toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
        toolStripButton3.Name = "toolStripButton3";
        panel1.Dock = DockStyle.Fill;
        panel1.Name = "panel1";
        textBox1.Location = new System.Drawing.Point(12, 12);
        textBox1.Name = "textBox1";
        textBox1.Size = new System.Drawing.Size(200, 20);
        panel1.Controls.Add(textBox1);
        for (int i = 0; i < swatches.Length; i++) {
            swatches[i].BorderStyle = BorderStyle.FixedSingle;
            swatches[i].Location = new System.Drawing.Point(12, 40 + i * 28);
            swatches[i].Name = "pictureBox" + (i + 1);
            swatches[i].Size = new System.Drawing.Size(48, 20);
            panel1.Controls.Add(swatches[i]);
        }
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(320, 300);
        Controls.Add(panel1);
        Controls.Add(toolStrip1);
        Name = "AboutForm";
        toolStrip1.ResumeLayout(false);
        toolStrip1.PerformLayout();
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
