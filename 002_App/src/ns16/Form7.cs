/*
 * Fills a combo box with the master and slave data models of each entry in the project's ilist_0,
 * labelling each one with its entry index, and selects the first item.
 */
using ns60;
using ns15;
using ns5;
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace ns16
{
	internal sealed class Form7 : Form
	{
		private IContainer components;
		internal Label ChoiceLabel;
		internal ComboBox PairComboBox;
		internal Label PrimaryLabel;
		internal TextBox PrimaryBox;
		internal Label SecondaryLabel;
		internal TextBox SecondaryBox;
		internal Button SelectButton;
		public Form7(ProjectModel project)
		{
			if (project == null)
			{
				throw new ArgumentNullException();
			}
			EditorUtilities.InitializeDataViewer(this);
			PairComboBox.Items.Clear();
			// Missing sides are skipped, so combo box positions need not match entry indexes; for
			// example, entry 0 with only a slave gives the single item "0 Slave".
			for (int i = 0; i < project.ilist_0.Count; i++)
			{
				if (project.ilist_0[i].master != null)
				{
					PairComboBox.Items.Add(new ListItem<DataModel>(project.ilist_0[i].master, i + " Master"));
				}
				if (project.ilist_0[i].slave != null)
				{
					PairComboBox.Items.Add(new ListItem<DataModel>(project.ilist_0[i].slave, i + " Slave"));
				}
			}
			// Setting SelectedIndex to 0 on an empty list would throw, so selection happens only
			// when there are items.
			if (PairComboBox.Items.Count > 0)
			{
				PairComboBox.SelectedIndex = 0;
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
