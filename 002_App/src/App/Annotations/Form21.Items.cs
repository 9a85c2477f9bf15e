namespace App.Annotations
{
	internal sealed partial class Form21
	{
		/// <summary>
		/// The item action of the page's rows: the row's item shows in the status line.
		/// </summary>
		private void OpenItem(ns2.Holding holding, ns15.DataModel model)
		{
			this.StatusLabel.Text = holding.title + " (" + model.name + ")";
		}
	}
}
