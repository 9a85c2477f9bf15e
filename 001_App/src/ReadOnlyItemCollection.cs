/*
 * Read-only collection of DockPanelControl items tied to a HostManager. It wraps a new empty list
 * that it owns, so the collection starts with no items.
 */
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

internal sealed partial class ReadOnlyItemCollection : System.Collections.ObjectModel.ReadOnlyCollection<DockPanelControl>
{
	private readonly HostManager hostManager;

	internal ReadOnlyItemCollection(HostManager hostManager)
		: base(new System.Collections.Generic.List<DockPanelControl>())
	{
		// The manager reference is stored as given, with no null check.
		this.hostManager = hostManager;
	}
}
