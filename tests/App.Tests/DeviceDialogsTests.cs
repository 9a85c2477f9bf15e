using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class DeviceDialogsTests
	{
		private static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true)[0];
		}

		[Fact]
		public void EntryBrowserListsEachDevicesServicesByHexCodeAndLabel()
		{
			HexNamedIdentifier engine = new HexNamedIdentifier(0x1A, HexNamedIdentifier.IdentifierKind.Byte, "Engine", new Index());
			HexNamedIdentifier gearbox = new HexNamedIdentifier(0x7E1, HexNamedIdentifier.IdentifierKind.Word, "Gearbox", new Index());
			Dictionary<string, IEnumerable<HexNamedIdentifier>> services = new Dictionary<string, IEnumerable<HexNamedIdentifier>>
			{
				{ "Interface A", new[] { engine, gearbox } },
				{ "Interface B", new HexNamedIdentifier[0] }
			};
			using (EntryBrowserForm form = new EntryBrowserForm(services))
			{
				TreeView tree = Find<TreeView>(form, "entryTree");
				Assert.Equal(new[] { "Interface A", "Interface B" }, new[] { tree.Nodes[0].Text, tree.Nodes[1].Text });
				Assert.Equal("0x1A Engine", tree.Nodes[0].Nodes[0].Text);
				Assert.Equal("0x07E1 Gearbox", tree.Nodes[0].Nodes[1].Text);
				Assert.Same(gearbox, tree.Nodes[0].Nodes[1].Tag);
				Assert.Empty(tree.Nodes[1].Nodes);
			}
		}
	}
}
