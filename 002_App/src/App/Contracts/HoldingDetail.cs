namespace App.Contracts
{
	/// <summary>
	/// A category of the navigator: a page of items under a name.
	/// </summary>
	internal sealed class HoldingDetail
	{
		internal readonly string Name;

		public HoldingDetail(string name)
		{
			this.Name = name;
		}
	}
}
