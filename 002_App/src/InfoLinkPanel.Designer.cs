/// <summary>
/// The designer part of InfoLinkPanel (missing from the tree, written from the fields and the
/// constructor): the title on the left, the value box and the link on the right.
/// </summary>
internal sealed partial class InfoLinkPanel
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.titleLabel = new System.Windows.Forms.Label();
        this.valueTextBox = new System.Windows.Forms.TextBox();
        this.infoLinkLabel = new System.Windows.Forms.LinkLabel();
        this.SuspendLayout();
        this.titleLabel.AutoEllipsis = true;
        this.titleLabel.Location = new System.Drawing.Point(3, 3);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new System.Drawing.Size(200, 15);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.valueTextBox.Location = new System.Drawing.Point(206, 0);
        this.valueTextBox.Name = "valueTextBox";
        this.valueTextBox.ReadOnly = true;
        this.valueTextBox.Size = new System.Drawing.Size(56, 20);
        this.valueTextBox.TabIndex = 1;
        this.valueTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.infoLinkLabel.AutoSize = true;
        this.infoLinkLabel.Location = new System.Drawing.Point(265, 3);
        this.infoLinkLabel.Name = "infoLinkLabel";
        this.infoLinkLabel.Size = new System.Drawing.Size(32, 15);
        this.infoLinkLabel.TabIndex = 2;
        this.infoLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.valueTextBox);
        this.Controls.Add(this.infoLinkLabel);
        this.Name = "InfoLinkPanel";
        this.Size = new System.Drawing.Size(300, 20);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
