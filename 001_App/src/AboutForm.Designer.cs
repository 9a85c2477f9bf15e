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

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
