/*
 * Read-only collection of shutdown notifiers. It wraps one shared, zero-capacity static list and
 * keeps the dock panel passed to its constructor.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

internal sealed partial class AwlCollection : ReadOnlyCollection<IShutdownNotifier>
{
    private readonly DockPanelControl owner;
    private static readonly List<IShutdownNotifier> emptyList = new List<IShutdownNotifier>(0);

    internal AwlCollection(DockPanelControl boat2)
        : base(emptyList)
    {
        this.owner = boat2;
    }
}
