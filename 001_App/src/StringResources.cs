/*
 * Static lookup tables filled once by the static constructor, with every string resolved through
 * iwq.byft. StringPairs maps 36 keys to values, and Groups holds three string arrays of 3, 5 and 2
 * entries. Both fields are public and assignable, so readers see whatever tables were last stored.
 * A volatile ResourceEntry reference and the nested ResourceEntry type hold a named item list with
 * selected and enabled flags.
 */
using System.Collections.Generic;

internal static class StringResources
{
    public static Dictionary<string, string> StringPairs;
    public static string[][] Groups;

    /// <summary>
    /// volatile means reads on other threads see the latest write and are not cached.
    /// </summary>
    private static volatile ResourceEntry current;

    static StringResources()
    {
        // The initializer calls Add. If two keys resolve to the same string, an ArgumentException
        // escapes the static constructor, and every later use of the type throws
        // TypeInitializationException.
        StringPairs = new Dictionary<string, string>
        {
            { iwq.byft(244631292), iwq.byft(1231610550) },
            { iwq.byft(1388315610), iwq.byft(702554837) },
            { iwq.byft(1360131192), iwq.byft(1392299402) },
            { iwq.byft(1508970861), iwq.byft(865932554) },
            { iwq.byft(66996131), iwq.byft(1625728115) },
            { iwq.byft(314134646), iwq.byft(1047361679) },
            { iwq.byft(1887182706), iwq.byft(1471714189) },
            { iwq.byft(1850848961), iwq.byft(1343850928) },
            { iwq.byft(1309743930), iwq.byft(1179246154) },
            { iwq.byft(258689401), iwq.byft(1419489037) },
            { iwq.byft(1066606475), iwq.byft(1513995989) },
            { iwq.byft(1007627146), iwq.byft(1329842208) },
            { iwq.byft(2026648495), iwq.byft(1144872290) },
            { iwq.byft(1688801141), iwq.byft(1598005436) },
            { iwq.byft(366604590), iwq.byft(763759132) },
            { iwq.byft(49598619), iwq.byft(1832378585) },
            { iwq.byft(857976184), iwq.byft(695736262) },
            { iwq.byft(1905677377), iwq.byft(1614637701) },
            { iwq.byft(2131410240), iwq.byft(1569541426) },
            { iwq.byft(808334612), iwq.byft(279751976) },
            { iwq.byft(1487446668), iwq.byft(72376057) },
            { iwq.byft(1432030288), iwq.byft(756869563) },
            { iwq.byft(320235349), iwq.byft(1311741133) },
            { iwq.byft(1305130681), iwq.byft(933706912) },
            { iwq.byft(2045234117), iwq.byft(313736393) },
            { iwq.byft(1669117887), iwq.byft(1248316685) },
            { iwq.byft(2093309339), iwq.byft(1276739173) },
            { iwq.byft(998950284), iwq.byft(218731640) },
            { iwq.byft(557351346), iwq.byft(926180857) },
            { iwq.byft(1007177753), iwq.byft(687114492) },
            { iwq.byft(2102441258), iwq.byft(87558009) },
            { iwq.byft(855087581), iwq.byft(1206000080) },
            { iwq.byft(1840279233), iwq.byft(2002941868) },
            { iwq.byft(1724162587), iwq.byft(535279815) },
            { iwq.byft(660987359), iwq.byft(585977506) },
            { iwq.byft(1911601627), iwq.byft(1962921466) }
        };

        // Jagged array written with collection expressions; inner arrays differ in length.
        Groups =
        [
            [ iwq.byft(893904573), iwq.byft(746074657), iwq.byft(464561621) ],
            [ iwq.byft(1140579331), iwq.byft(1592817648), iwq.byft(1431499761), iwq.byft(1864479566), iwq.byft(461073181) ],
            [ iwq.byft(1264976236), iwq.byft(736988242) ]
        ];
    }

    private sealed class ResourceEntry
    {
        public string Name;
        public bool IsSelected;
        public bool IsEnabled;
        public System.Collections.ObjectModel.Collection<string> Items;
    }
}
