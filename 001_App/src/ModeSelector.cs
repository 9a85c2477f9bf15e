/// <summary>
/// A selector that holds a strict flag and a processing context, which starts null.
/// </summary>
internal sealed class ModeSelector : SelectorBase
{
    private readonly bool _strict;
    private ProcessingContext2 _context;

    public ModeSelector(bool strict)
    {
        _strict = strict;
    }
}
