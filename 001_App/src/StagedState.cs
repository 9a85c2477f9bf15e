/*
 * Describes a panel state that starts in staged mode as text, adding a labeled part only for each
 * nonzero value.
 */
using System.Diagnostics;

#pragma warning disable CS0169, CS1591, CS8618

#nullable disable

internal sealed class StagedState : Panel2
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Mode mode = Mode.Staged;

    /// <summary>
    /// Passes LogLevel2.Staged to the base along with the caller's values.
    /// </summary>
    public StagedState(AlgorithmKind algorithm, ActiveKey key, TimeLimit limit)
        : base(algorithm, key, limit, LogLevel2.Staged)
    {
    }

    public override string ToString()
    {
        // The text is built in this order: lead text, an optional qyx part, fixed text that is
        // always added, then optional dtfc, dtfd and avbu parts. For example, if only dtfd is
        // nonzero, the result is the lead, the fixed text and the dtfd part.
        string text = PrimaryKeyTable.boln(676992365);
        if (qyx() != 0)
        {
            text = text + PrimaryKeyTable.boln(624427813) + FlagFormatter.zpa(qyx());
        }

        text += PrimaryKeyTable.boln(420696768);
        if (dtfc() != 0)
        {
            text = text + PrimaryKeyTable.boln(649051401) + Inspector.byvp(dtfc());
        }

        if (dtfd() != 0)
        {
            text = text + PrimaryKeyTable.boln(1781890314) + Describer.cxeh(dtfd());
        }

        if (avbu != 0)
        {
            text = text + PrimaryKeyTable.boln(913318309) + Printer.cmmv(avbu);
        }

        return text;
    }
}
