using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// The member the constructor calls that is missing from the tree (written from its caller).
/// </summary>
internal sealed partial class EntryBrowserForm
{
	/// <summary>
	/// Fills the tree: one node per device name, under it one node per service (its hex code and
	/// label), the service kept as the node's tag.
	/// </summary>
	private void duhb()
	{
		this.entryTree.BeginUpdate();
		this.entryTree.Nodes.Clear();
		foreach (KeyValuePair<string, IEnumerable<HexNamedIdentifier>> device in this.deviceServices)
		{
			TreeNode deviceNode = this.entryTree.Nodes.Add(device.Key);
			foreach (HexNamedIdentifier service in device.Value)
			{
				deviceNode.Nodes.Add(new TreeNode(service.ToString()) { Tag = service });
			}
			deviceNode.Expand();
		}
		this.entryTree.EndUpdate();
	}
}
