using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Designer part of ConfigurationControl (missing from the tree, written from the fields the
/// control declares): the name, value and description rows with the apply and reset buttons.
/// </summary>
internal partial class ConfigurationControl
{
    private void InitializeComponent()
    {
        this.nameLabel = new Label();
        this.descriptionLabel = new Label();
        this.valueLabel = new Label();
        this.ValueBox = new TextBox();
        this.applyButton = new Button();
        this.resetButton = new Button();
        this.descriptionBox = new RichTextBox();
        this.detailsBox = new RichTextBox();
        this.EnableCheck = new CheckBox();
        this.SuspendLayout();
        this.nameLabel.Location = new Point(3, 3);
        this.nameLabel.Size = new Size(394, 20);
        this.nameLabel.Name = "nameLabel";
        this.EnableCheck.Location = new Point(3, 26);
        this.EnableCheck.Size = new Size(394, 20);
        this.EnableCheck.Name = "EnableCheck";
        this.valueLabel.Location = new Point(3, 52);
        this.valueLabel.Size = new Size(80, 20);
        this.valueLabel.Name = "valueLabel";
        this.valueLabel.Text = "Value";
        this.ValueBox.Location = new Point(86, 50);
        this.ValueBox.Size = new Size(131, 20);
        this.ValueBox.Name = "ValueBox";
        this.applyButton.Location = new Point(223, 48);
        this.applyButton.Size = new Size(84, 24);
        this.applyButton.Name = "applyButton";
        this.applyButton.Text = "Apply";
        this.resetButton.Location = new Point(313, 48);
        this.resetButton.Size = new Size(84, 24);
        this.resetButton.Name = "resetButton";
        this.resetButton.Text = "Reset";
        this.descriptionLabel.Location = new Point(3, 78);
        this.descriptionLabel.Size = new Size(394, 20);
        this.descriptionLabel.Name = "descriptionLabel";
        this.descriptionLabel.Text = "Description";
        this.descriptionBox.Location = new Point(3, 100);
        this.descriptionBox.Size = new Size(394, 80);
        this.descriptionBox.ReadOnly = true;
        this.descriptionBox.Name = "descriptionBox";
        this.detailsBox.Location = new Point(3, 186);
        this.detailsBox.Size = new Size(394, 80);
        this.detailsBox.ReadOnly = true;
        this.detailsBox.Name = "detailsBox";
        this.Controls.AddRange(new Control[] { this.nameLabel, this.EnableCheck, this.valueLabel, this.ValueBox, this.applyButton, this.resetButton, this.descriptionLabel, this.descriptionBox, this.detailsBox });
        this.Name = "ConfigurationControl";
        this.Size = new Size(400, 270);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
