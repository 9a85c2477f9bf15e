using System.Drawing;
using System.Windows.Forms;

internal sealed partial class GridForm
{
    private void InitializeComponent()
    {
        this.textBox = new TextBox();
        this.label = new Label();
        this.leftGrid = new DataGridView();
        this.leftNameColumn = new DataGridViewTextBoxColumn();
        this.leftValueColumn = new DataGridViewTextBoxColumn();
        this.rightGrid = new DataGridView();
        this.rightNameColumn = new DataGridViewTextBoxColumn();
        this.rightValueColumn = new DataGridViewTextBoxColumn();
        ((System.ComponentModel.ISupportInitialize)this.leftGrid).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.rightGrid).BeginInit();
        this.SuspendLayout();
        this.label.AutoSize = true;
        this.label.Location = new Point(12, 15);
        this.label.Name = "label";
        this.textBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.textBox.Location = new Point(100, 12);
        this.textBox.Name = "textBox";
        this.textBox.Size = new Size(472, 20);
        this.leftNameColumn.Name = "leftNameColumn";
        this.leftValueColumn.Name = "leftValueColumn";
        this.leftGrid.AllowUserToAddRows = false;
        this.leftGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        this.leftGrid.Columns.AddRange(new DataGridViewColumn[] { this.leftNameColumn, this.leftValueColumn });
        this.leftGrid.Location = new Point(12, 40);
        this.leftGrid.Name = "leftGrid";
        this.leftGrid.Size = new Size(276, 310);
        this.rightNameColumn.Name = "rightNameColumn";
        this.rightValueColumn.Name = "rightValueColumn";
        this.rightGrid.AllowUserToAddRows = false;
        this.rightGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.rightGrid.Columns.AddRange(new DataGridViewColumn[] { this.rightNameColumn, this.rightValueColumn });
        this.rightGrid.Location = new Point(296, 40);
        this.rightGrid.Name = "rightGrid";
        this.rightGrid.Size = new Size(276, 310);
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(584, 362);
        this.Controls.Add(this.rightGrid);
        this.Controls.Add(this.leftGrid);
        this.Controls.Add(this.textBox);
        this.Controls.Add(this.label);
        this.Name = "GridForm";
        ((System.ComponentModel.ISupportInitialize)this.leftGrid).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.rightGrid).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
