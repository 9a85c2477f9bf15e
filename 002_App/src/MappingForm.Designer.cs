partial class MappingForm
{
    /// <summary>
    /// Designer layout: the node tree on the left of the split, the help box under it, and the two
    /// buttons at the bottom right. The panels of the nodes go into the right half.
    /// </summary>
    private void axpd()
    {
        this.splitContainer = new System.Windows.Forms.SplitContainer();
        this.treeView = new System.Windows.Forms.TreeView();
        this.helpTextBox = new System.Windows.Forms.TextBox();
        this.primaryButton = new System.Windows.Forms.Button();
        this.secondaryButton = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
        this.splitContainer.Panel1.SuspendLayout();
        this.splitContainer.SuspendLayout();
        this.SuspendLayout();
        // 
        // splitContainer
        // 
        this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.splitContainer.Location = new System.Drawing.Point(spacingLarge, spacingLarge);
        this.splitContainer.Name = "splitContainer";
        this.splitContainer.Panel1.Controls.Add(this.treeView);
        this.splitContainer.Size = new System.Drawing.Size(600, 330);
        this.splitContainer.SplitterDistance = 200;
        this.splitContainer.TabIndex = 0;
        // 
        // treeView
        // 
        this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.treeView.HideSelection = false;
        this.treeView.Name = "treeView";
        this.treeView.TabIndex = 0;
        // 
        // helpTextBox
        // 
        this.helpTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.helpTextBox.Location = new System.Drawing.Point(spacingLarge, 348);
        this.helpTextBox.Multiline = true;
        this.helpTextBox.Name = "helpTextBox";
        this.helpTextBox.ReadOnly = true;
        this.helpTextBox.Size = new System.Drawing.Size(600, 48);
        this.helpTextBox.TabIndex = 1;
        // 
        // primaryButton
        // 
        this.primaryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.primaryButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.primaryButton.Location = new System.Drawing.Point(456, 404);
        this.primaryButton.Name = "primaryButton";
        this.primaryButton.Size = new System.Drawing.Size(75, 23);
        this.primaryButton.TabIndex = 2;
        this.primaryButton.UseVisualStyleBackColor = true;
        // 
        // secondaryButton
        // 
        this.secondaryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.secondaryButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.secondaryButton.Location = new System.Drawing.Point(456 + 75 + spacingSmall, 404);
        this.secondaryButton.Name = "secondaryButton";
        this.secondaryButton.Size = new System.Drawing.Size(75, 23);
        this.secondaryButton.TabIndex = 3;
        this.secondaryButton.UseVisualStyleBackColor = true;
        // 
        // MappingForm
        // 
        this.AcceptButton = this.primaryButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.secondaryButton;
        this.ClientSize = new System.Drawing.Size(624, 439);
        this.Controls.Add(this.splitContainer);
        this.Controls.Add(this.helpTextBox);
        this.Controls.Add(this.primaryButton);
        this.Controls.Add(this.secondaryButton);
        this.MinimizeBox = false;
        this.Name = "MappingForm";
        this.Padding = new System.Windows.Forms.Padding(spacingMedium);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.splitContainer.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
        this.splitContainer.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
