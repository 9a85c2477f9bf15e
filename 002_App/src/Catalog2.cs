/// <summary>
/// Static table of EncodedText keys, built once when the type initializes. rootKey comes from a
/// looked-up string, and most entries branch from it. groupKey and subgroupKey are themselves
/// branches of rootKey, and their own entries branch from them. The two standalone keys are built
/// on their own and are not derived from rootKey. Static initializers run in textual order, so a
/// parent must be declared before its branches; moving a parent below them would make Branch run on
/// null and fail type initialization. groupEntry02 and subgroupEntry use the same lookup string
/// under different parents.
/// </summary>
internal abstract class Catalog2
{
    public static readonly EncodedText rootKey = new EncodedText(StringCache.LookupString(-1644819968));

    public static readonly EncodedText configKey = rootKey.Branch(StringCache.LookupString(-1644819922));

    public static readonly EncodedText entry03 = rootKey.Branch(StringCache.LookupString(-1644819934));

    public static readonly EncodedText nameKey = rootKey.Branch(StringCache.LookupString(-1644819882));

    public static readonly EncodedText entry05 = rootKey.Branch(StringCache.LookupString(-1644819894));

    public static readonly EncodedText entry06 = rootKey.Branch(StringCache.LookupString(-1644819842));

    public static readonly EncodedText entry07 = rootKey.Branch(StringCache.LookupString(-1644819854));

    public static readonly EncodedText entry08 = rootKey.Branch(StringCache.LookupString(-1644819866));

    public static readonly EncodedText entry09 = rootKey.Branch(StringCache.LookupString(-1644819558));

    public static readonly EncodedText entry10 = rootKey.Branch(StringCache.LookupString(-1644819570));

    public static readonly EncodedText entry11 = rootKey.Branch(StringCache.LookupString(-1644819582));

    public static readonly EncodedText entry12 = rootKey.Branch(StringCache.LookupString(-1644819530));

    public static readonly EncodedText entry13 = rootKey.Branch(StringCache.LookupString(-1644819542));

    public static readonly EncodedText entry14 = rootKey.Branch(StringCache.LookupString(-1644819490));

    public static readonly EncodedText entry15 = rootKey.Branch(StringCache.LookupString(-1644819502));

    public static readonly EncodedText entry16 = rootKey.Branch(StringCache.LookupString(-1644819514));

    public static readonly EncodedText entry17 = rootKey.Branch(StringCache.LookupString(-1644819462));

    public static readonly EncodedText entry18 = rootKey.Branch(StringCache.LookupString(-1644819474));

    public static readonly EncodedText entry19 = rootKey.Branch(StringCache.LookupString(-1644819486));

    public static readonly EncodedText entry20 = rootKey.Branch(StringCache.LookupString(-1644819690));

    public static readonly EncodedText entry21 = rootKey.Branch(StringCache.LookupString(-1644819702));

    public static readonly EncodedText entry22 = rootKey.Branch(StringCache.LookupString(-1644819650));

    public static readonly EncodedText entry23 = rootKey.Branch(StringCache.LookupString(-1644819662));

    public static readonly EncodedText entry24 = rootKey.Branch(StringCache.LookupString(-1644819674));

    public static readonly EncodedText entry25 = rootKey.Branch(StringCache.LookupString(-1644819622));

    public static readonly EncodedText entry26 = rootKey.Branch(StringCache.LookupString(-1644819634));

    public static readonly EncodedText entry27 = rootKey.Branch(StringCache.LookupString(-1644819646));

    public static readonly EncodedText entry28 = rootKey.Branch(StringCache.LookupString(-1644819599));

    public static readonly EncodedText entry29 = rootKey.Branch(StringCache.LookupString(-1644819612));

    public static readonly EncodedText entry30 = rootKey.Branch(StringCache.LookupString(-1644821349));

    public static readonly EncodedText entry31 = rootKey.Branch(StringCache.LookupString(-1644821367));

    public static readonly EncodedText entry32 = rootKey.Branch(StringCache.LookupString(-1644821373));

    public static readonly EncodedText entry33 = rootKey.Branch(StringCache.LookupString(-1644821323));

    public static readonly EncodedText entry34 = rootKey.Branch(StringCache.LookupString(-1644821335));

    public static readonly EncodedText groupKey = rootKey.Branch(StringCache.LookupString(-1644821283));

    public static readonly EncodedText entry36 = rootKey.Branch(StringCache.LookupString(-1644821295));

    public static readonly EncodedText standaloneKeyA = new EncodedText(StringCache.LookupString(-1644821305));

    public static readonly EncodedText standaloneKeyB = new EncodedText(StringCache.LookupString(-1644821271));

    public static readonly EncodedText groupEntry01 = groupKey.Branch(StringCache.LookupString(-1645104717));

    public static readonly EncodedText groupEntry02 = groupKey.Branch(StringCache.LookupString(-1645078250));

    public static readonly EncodedText groupEntry03 = groupKey.Branch(StringCache.LookupString(-1645104725));

    public static readonly EncodedText groupEntry04 = groupKey.Branch(StringCache.LookupString(-1645104675));

    public static readonly EncodedText groupEntry05 = groupKey.Branch(StringCache.LookupString(-1645104681));

    public static readonly EncodedText groupEntry06 = groupKey.Branch(StringCache.LookupString(-1645104695));

    public static readonly EncodedText groupEntry07 = groupKey.Branch(StringCache.LookupString(-1644821491));

    public static readonly EncodedText groupEntry08 = groupKey.Branch(StringCache.LookupString(-1644821497));

    public static readonly EncodedText groupEntry09 = groupKey.Branch(StringCache.LookupString(-1644821447));

    public static readonly EncodedText groupEntry10 = groupKey.Branch(StringCache.LookupString(-1644821453));

    public static readonly EncodedText groupEntry11 = groupKey.Branch(StringCache.LookupString(-1644821467));

    public static readonly EncodedText groupEntry12 = groupKey.Branch(StringCache.LookupString(-1644821409));

    public static readonly EncodedText groupEntry13 = groupKey.Branch(StringCache.LookupString(-1644821424));

    public static readonly EncodedText entry52 = rootKey.Branch(StringCache.LookupString(-1644821435));

    public static readonly EncodedText entry53 = rootKey.Branch(StringCache.LookupString(-1644821377));

    public static readonly EncodedText entry54 = rootKey.Branch(StringCache.LookupString(-1644821389));

    public static readonly EncodedText entry55 = rootKey.Branch(StringCache.LookupString(-1644821401));

    public static readonly EncodedText subgroupKey = rootKey.Branch(StringCache.LookupString(-1644821093));

    public static readonly EncodedText subgroupEntry = subgroupKey.Branch(StringCache.LookupString(-1645078250));

    public static readonly EncodedText entry58 = rootKey.Branch(StringCache.LookupString(-1644821107));

    public static readonly EncodedText entry59 = rootKey.Branch(StringCache.LookupString(-1644821113));

    public static readonly EncodedText entry60 = rootKey.Branch(StringCache.LookupString(-1644821063));

    public static readonly EncodedText entry61 = rootKey.Branch(StringCache.LookupString(-1644821069));

    public static readonly EncodedText entry62 = rootKey.Branch(StringCache.LookupString(-1644821083));

    public static readonly EncodedText entry63 = rootKey.Branch(StringCache.LookupString(-1644821025));

    public static readonly EncodedText entry64 = rootKey.Branch(StringCache.LookupString(-1644821039));

    public static readonly EncodedText entry65 = rootKey.Branch(StringCache.LookupString(-1644821045));

    public static readonly EncodedText entry66 = rootKey.Branch(StringCache.LookupString(-1644820995));

    public static readonly EncodedText entry67 = rootKey.Branch(StringCache.LookupString(-1644821001));
}
