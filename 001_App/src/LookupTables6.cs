/*
 * Builds three membership sets once, in the static constructor, so other code can check an integer
 * code or a string key with one HashSet.Contains call. Two sets hold integer codes written out as
 * literals. The third holds strings returned by StringDecoder.Decode while the type initializes,
 * so Decode must work before any field here is first read. The runtime runs the constructor once,
 * before the first access to any of the fields, and this class never changes the sets afterwards.
 * The two integer sets overlap, so they are separate tests and do not split codes into groups.
 */
using System.Collections.Generic;

/// <summary>
/// This is an internal static class, so it has no instances and only code in the same assembly can
/// see it. Its three public fields are the only way in. Reading any one of them makes the runtime
/// initialize all three, because they share the one static constructor below.
/// </summary>
internal static class LookupTables6
{
    /// <summary>
    /// Integer codes checked by exact membership. Only the set matters, not the order of the
    /// literals: the list is not sorted (6955 sits among the 6000s before 6160, and 4410–4414 come
    /// after 20413), and HashSet ignores order. Runs are not ranges. For example, 2112 through 2119
    /// are present, but 2109, 2110 and 2120 are not, so Contains(2120) is false. readonly only
    /// stops the field from being reassigned outside the constructor. The HashSet is still mutable
    /// through this public field, so any Add or Remove by a caller would be seen by every other
    /// user.
    /// </summary>
    public static readonly HashSet<int> KnownCodes;
    /// <summary>
    /// Strings taken from StringDecoder.Decode, one call per integer argument. No comparer is
    /// passed, so HashSet&lt;string&gt; uses default string equality, which is ordinal and
    /// case-sensitive. A query matches only if it equals a stored string character for character,
    /// and nothing here trims or folds case. If two arguments decode to the same text, the set
    /// keeps one copy. As with the other fields, readonly fixes the reference but not the contents.
    /// </summary>
    public static readonly HashSet<string> LookupKeys;
    /// <summary>
    /// A second integer set, checked the same way as KnownCodes but separate from it. Some values
    /// are in both, for example 4077, 4410–4414, 7575, 8164 and 8165. A true result here says
    /// nothing about KnownCodes, and a false result says nothing either. Long runs have gaps:
    /// within 3695–3751, the values 3698 and 3749 are absent, and within 4331–4453, the values 4351
    /// and 4404 are absent, so Contains(3698) is false.
    /// </summary>
    public static readonly HashSet<int> SpecialCodes;

    /// <summary>
    /// Static constructor (the type initializer). The runtime runs it once, on the first access to
    /// any static field of this class. Other threads that touch the class meanwhile wait for it to
    /// finish, so they never see the fields unassigned. The fields are filled in the order they are
    /// written: KnownCodes, then LookupKeys, then SpecialCodes. If any Decode call throws, the
    /// runtime wraps the error in TypeInitializationException. After that, every later access to
    /// any field rethrows that exception for the life of the app domain, including KnownCodes, even
    /// though it was already assigned. Code run from inside this constructor on the same thread
    /// that reads these fields would see the later ones as null.
    /// </summary>
    static LookupTables6()
    {
        // Collection initializer: this creates the set and then calls Add once per literal, from
        // left to right. Add returns false when the value is already present and throws nothing,
        // so a literal listed twice leaves one entry. Count can therefore be smaller than the
        // number of literals written. Contains takes about constant time on average no matter how
        // long the list grows. Adding a code means adding its literal anywhere in the braces,
        // because its place in the list has no effect.
        KnownCodes = new HashSet<int>
        {
            181, 210, 248, 302, 303, 862, 863, 864, 865,
            2026, 2027, 2108, 2111, 2112, 2113, 2114, 2115, 2116, 2117, 2118, 2119,
            2564, 3849, 3870, 3871, 3872, 3873, 3874, 3875, 3900, 3901,
            4019, 4030, 4031, 4049, 4057, 4072, 4073, 4074, 4075, 4076, 4077, 4078, 4079,
            6069, 6072, 6076, 6077, 6078, 6082, 6955, 6160, 6161, 6162, 6163, 6164, 6165, 6166, 6167,
            7066, 7575, 8164, 8165,
            9027, 9028, 9208, 9263, 9264, 9265, 9266, 9267, 9268,
            9304, 9305, 9306, 9307, 9308, 9309, 9310, 9311, 9312, 9313, 9314, 9315, 9316, 9317, 9318,
            9319, 9320, 9321, 9322, 9323, 9324, 9325, 9326, 9327, 9328, 9329, 9330, 9331, 9332, 9333,
            9339, 9340, 9341, 9342, 9343, 9370,
            9502,
            10500, 10501, 10503, 10504, 10505, 10506, 10507, 10508, 10509, 10510,
            10512, 10513, 10514, 10515, 10516, 10517, 10518, 10519, 10520,
            11332, 11340, 11342, 11348, 11355, 11359, 11360, 11362, 11364,
            11376, 11377, 11386, 11387, 11392, 11393, 11394, 11395, 11396, 11397,
            11618, 11619,
            11916, 11917, 11918, 11919, 11920, 11921, 11922, 11923, 11924, 11925, 11926, 11927, 11928,
            11929, 11930, 11931, 11932, 11933, 11934, 11935, 11936, 11937, 11938, 11939, 11940, 11941,
            11942, 11943, 11944, 11945, 11946, 11947, 11948, 11950, 11956, 11957, 11958, 11959,
            13107, 13108, 13111, 13112, 13114, 13118, 13149, 13150, 13161, 13162, 13163,
            14001, 14002, 14003, 14004, 14005, 14006, 14007, 14008, 14009, 14010, 14011, 14012,
            14013, 14014, 14016, 14017, 14018, 14019, 14021, 14022, 14029,
            14072, 14082, 14083, 14084, 14086, 14087,
            17999,
            18898, 18899, 18900, 18905, 18906,
            19008, 19009, 19010, 19011, 19012, 19013, 19014, 19015, 19016, 19023, 19024, 19025,
            19040, 19041, 19042, 19043, 19044, 19045, 19046, 19047, 19048,
            19080, 19081,
            19537, 19538, 19539, 19540, 19541, 19542, 19543, 19544, 19545, 19558,
            20410, 20411, 20412, 20413,
            4410, 4411, 4412, 4413, 4414,
            20744, 20745, 20746, 20747,
            21307,
            23561, 23565, 23567,
            23756, 23757, 23758, 23759, 23760, 23761, 23762, 23763, 23764,
            24735,
            27159, 27160, 27161, 27618, 27619,
            29269, 29272,
            29282, 29283, 29284, 29285, 29286,
            29400, 29401, 29402, 29403, 29409,
            29548, 29549,
            29565, 29566, 29966, 29967,
            32887, 32889, 32890, 32891, 32896, 32897, 32898, 32899,
            32902, 32909, 32929, 32946, 32960, 32962, 32963, 32965, 32967, 32968, 32999,
            33312,
            34800,
            35404,
            39000, 39001, 39002, 39003,
            39200, 39201, 39202, 39203, 39204, 39205, 39206, 39207, 39208, 39209,
            39210, 39211, 39212, 39213, 39220, 39248, 39249,
            40282, 40283, 40284, 40285, 40286, 40287, 40288, 40289,
            40517, 40519, 40521, 40522, 40523, 40524, 40525, 40526, 40527, 40528, 40730, 40529,
            41598, 41599, 41601, 41603, 41611, 41615, 41617, 41619, 41621, 41639, 41641, 41643, 41679, 41691,
            41942, 41944, 41948, 41950,
            41995, 41996, 42005,
            42894, 42895, 42896,
            43992, 43991,
            44081, 44083, 44149, 44150, 44209, 44210, 44533, 44534, 44535, 44536,
            45259, 45260, 45261,
            45509, 45512, 45513, 45514, 45515, 45517, 45518, 45525,
            45586, 45587, 45588, 45605, 45621, 45622, 45625, 45626, 45627, 45628,
            45665, 45666, 45667, 45668, 45669, 45670, 45671, 45672, 45673, 45674, 45675, 45676, 45677, 45678, 45679, 45680, 45698, 45699, 45701, 45702,
            47454, 47455, 47471,
            45681, 45682, 45683, 45684, 45685, 45686, 45687, 45688, 45689, 45690, 45691, 45692,
            46146, 46146, 46147, 46148, 46149,
            46155, 46156, 46157, 46158, 46159, 46160, 46161, 46162, 46163,
            46215, 47456, 47469, 47470
        };

        // Each element is computed by a call to Decode, in listed order, while the type
        // initializes. Startup work therefore grows with the length of this list. If one call
        // fails, the whole initialization fails, as described at the constructor. The integers are
        // arguments to Decode, not keys themselves: callers are compared against the returned
        // strings. Adding or removing a key here means changing the argument list, which requires
        // knowing what Decode returns for that argument.
        LookupKeys = new HashSet<string>
        {
            StringDecoder.Decode(1645780510),
            StringDecoder.Decode(966526821),
            StringDecoder.Decode(1409848881),
            StringDecoder.Decode(1968718776),
            StringDecoder.Decode(1102835256),
            StringDecoder.Decode(1908173325),
            StringDecoder.Decode(1694628619),
            StringDecoder.Decode(752767800),
            StringDecoder.Decode(576912113),
            StringDecoder.Decode(37001346),
            StringDecoder.Decode(537244649),
            StringDecoder.Decode(716787386),
            StringDecoder.Decode(1655614562),
            StringDecoder.Decode(891793644),
            StringDecoder.Decode(1504459011),
            StringDecoder.Decode(521913478),
            StringDecoder.Decode(767191762),
            StringDecoder.Decode(587894593),
            StringDecoder.Decode(916509741),
            StringDecoder.Decode(443012142),
            StringDecoder.Decode(958776171),
            StringDecoder.Decode(500058876),
            StringDecoder.Decode(665008337),
            StringDecoder.Decode(493109226),
            StringDecoder.Decode(2041193253),
            StringDecoder.Decode(1005399290),
            StringDecoder.Decode(1962951382),
            StringDecoder.Decode(1587674789),
            StringDecoder.Decode(2032671154),
            StringDecoder.Decode(327385090),
            StringDecoder.Decode(390365928),
            StringDecoder.Decode(945426730),
            StringDecoder.Decode(359198104),
            StringDecoder.Decode(581243064),
            StringDecoder.Decode(1187328404),
            StringDecoder.Decode(601225347),
            StringDecoder.Decode(2066428037),
            StringDecoder.Decode(658600839),
            StringDecoder.Decode(1907751431),
            StringDecoder.Decode(1252185940),
            StringDecoder.Decode(471588808),
            StringDecoder.Decode(42203732),
            StringDecoder.Decode(446164343),
            StringDecoder.Decode(1699794120),
            StringDecoder.Decode(596604973),
            StringDecoder.Decode(418289803),
            StringDecoder.Decode(595418124),
            StringDecoder.Decode(1102416654),
            StringDecoder.Decode(1978351589),
            StringDecoder.Decode(1395509338),
            StringDecoder.Decode(346478196),
            StringDecoder.Decode(1076874793),
            StringDecoder.Decode(1857101656),
            StringDecoder.Decode(68711153),
            StringDecoder.Decode(695170930),
            StringDecoder.Decode(113585773),
            StringDecoder.Decode(39232754),
            StringDecoder.Decode(279724701),
            StringDecoder.Decode(1284793903),
            StringDecoder.Decode(1888050773),
            StringDecoder.Decode(1333817585),
            StringDecoder.Decode(268661530),
            StringDecoder.Decode(743485360),
            StringDecoder.Decode(92272926),
            StringDecoder.Decode(695549161),
            StringDecoder.Decode(1401868802),
            StringDecoder.Decode(1640342014),
            StringDecoder.Decode(621032996),
            StringDecoder.Decode(1020462529),
            StringDecoder.Decode(1696683721),
            StringDecoder.Decode(651712298),
            StringDecoder.Decode(1124660548),
            StringDecoder.Decode(730517379),
            StringDecoder.Decode(2131374028),
            StringDecoder.Decode(1655054374),
            StringDecoder.Decode(1171660236),
            StringDecoder.Decode(1137624657),
            StringDecoder.Decode(1045258670),
            StringDecoder.Decode(46548961),
            StringDecoder.Decode(811679536),
            StringDecoder.Decode(1031011905),
            StringDecoder.Decode(1508690527),
            StringDecoder.Decode(138624194),
            StringDecoder.Decode(1005937182),
            StringDecoder.Decode(50125546),
            StringDecoder.Decode(1747860035),
            StringDecoder.Decode(571862814),
            StringDecoder.Decode(1778524391),
            StringDecoder.Decode(1359485665),
            StringDecoder.Decode(1672611088),
            StringDecoder.Decode(1088555596),
            StringDecoder.Decode(1733942240),
            StringDecoder.Decode(580202312),
            StringDecoder.Decode(1120136660),
            StringDecoder.Decode(1669451054),
            StringDecoder.Decode(342971670),
            StringDecoder.Decode(253060378),
            StringDecoder.Decode(2047955389),
            StringDecoder.Decode(1737743290),
            StringDecoder.Decode(394658931),
            StringDecoder.Decode(1898371752),
            StringDecoder.Decode(48825523),
            StringDecoder.Decode(408882839),
            StringDecoder.Decode(1866092459),
            StringDecoder.Decode(140750088),
            StringDecoder.Decode(1629713547),
            StringDecoder.Decode(1127056518),
            StringDecoder.Decode(801189047),
            StringDecoder.Decode(2040018763),
            StringDecoder.Decode(1947170174),
            StringDecoder.Decode(851465763),
            StringDecoder.Decode(699020719),
            StringDecoder.Decode(424649038),
            StringDecoder.Decode(500097189),
            StringDecoder.Decode(744937140),
            StringDecoder.Decode(1907653901),
            StringDecoder.Decode(1710710229),
            StringDecoder.Decode(99198637),
            StringDecoder.Decode(728248101),
            StringDecoder.Decode(1708690315),
            StringDecoder.Decode(911109738),
            StringDecoder.Decode(737527967),
            StringDecoder.Decode(737738867),
            StringDecoder.Decode(1910483298),
            StringDecoder.Decode(1283478610),
            StringDecoder.Decode(1044167008),
            StringDecoder.Decode(382316913),
            StringDecoder.Decode(1870623844),
            StringDecoder.Decode(257564881),
            StringDecoder.Decode(1311789468),
            StringDecoder.Decode(740987219),
            StringDecoder.Decode(1649333882),
            StringDecoder.Decode(1904168126),
            StringDecoder.Decode(610873376),
            StringDecoder.Decode(695787186),
            StringDecoder.Decode(1681996788),
            StringDecoder.Decode(1471577668),
            StringDecoder.Decode(1176779663),
            StringDecoder.Decode(602522318),
            StringDecoder.Decode(2043783322),
            StringDecoder.Decode(1624383563),
            StringDecoder.Decode(472781930),
            StringDecoder.Decode(1367575050),
            StringDecoder.Decode(1143227331),
            StringDecoder.Decode(1818315246),
            StringDecoder.Decode(1749707524),
            StringDecoder.Decode(2012534629),
            StringDecoder.Decode(1870278811),
            StringDecoder.Decode(1208827298),
            StringDecoder.Decode(149175984),
            StringDecoder.Decode(1456481007),
            StringDecoder.Decode(1988539656),
            StringDecoder.Decode(2029436590),
            StringDecoder.Decode(1865482593),
            StringDecoder.Decode(1810154306),
            StringDecoder.Decode(299368657),
            StringDecoder.Decode(2024993892),
            StringDecoder.Decode(1759376287),
            StringDecoder.Decode(1284182938),
            StringDecoder.Decode(1833731361),
            StringDecoder.Decode(1032820423),
            StringDecoder.Decode(1742319215),
            StringDecoder.Decode(624842152),
            StringDecoder.Decode(1014982483),
            StringDecoder.Decode(1660040903),
            StringDecoder.Decode(164341165),
            StringDecoder.Decode(5440847),
            StringDecoder.Decode(450519462),
            StringDecoder.Decode(783748275),
            StringDecoder.Decode(294116890),
            StringDecoder.Decode(884190473),
            StringDecoder.Decode(294743646),
            StringDecoder.Decode(847820235),
            StringDecoder.Decode(997909700),
            StringDecoder.Decode(1809146502),
            StringDecoder.Decode(371091915),
            StringDecoder.Decode(159886189),
            StringDecoder.Decode(444492169),
            StringDecoder.Decode(59646042),
            StringDecoder.Decode(71833309),
            StringDecoder.Decode(194640117),
            StringDecoder.Decode(889200791),
            StringDecoder.Decode(2102996313),
            StringDecoder.Decode(1880132977),
            StringDecoder.Decode(1005727726),
            StringDecoder.Decode(2060431780),
            StringDecoder.Decode(1877157694),
            StringDecoder.Decode(977095671),
            StringDecoder.Decode(1501040372),
            StringDecoder.Decode(1214131423),
            StringDecoder.Decode(1534977192),
            StringDecoder.Decode(1777998231),
            StringDecoder.Decode(841674145),
            StringDecoder.Decode(45994345),
            StringDecoder.Decode(305902835),
            StringDecoder.Decode(491753975),
            StringDecoder.Decode(682318178),
            StringDecoder.Decode(780683673),
            StringDecoder.Decode(1250936988),
            StringDecoder.Decode(1331064017),
            StringDecoder.Decode(2064673665),
            StringDecoder.Decode(863258396),
            StringDecoder.Decode(1628380607),
            StringDecoder.Decode(1772990032),
            StringDecoder.Decode(781878797),
            StringDecoder.Decode(882915898),
            StringDecoder.Decode(212214771),
            StringDecoder.Decode(259397849),
            StringDecoder.Decode(1536015649),
            StringDecoder.Decode(1952170575),
            StringDecoder.Decode(396649100),
            StringDecoder.Decode(737866097),
            StringDecoder.Decode(729277313),
            StringDecoder.Decode(814543371),
            StringDecoder.Decode(518145348),
            StringDecoder.Decode(286258002),
            StringDecoder.Decode(1978221805),
            StringDecoder.Decode(925729570),
            StringDecoder.Decode(92279009),
            StringDecoder.Decode(1883380376),
            StringDecoder.Decode(1742351951),
            StringDecoder.Decode(2123586946),
            StringDecoder.Decode(677262184),
            StringDecoder.Decode(168442970),
            StringDecoder.Decode(2045683656),
            StringDecoder.Decode(1496908169),
            StringDecoder.Decode(1169559935),
            StringDecoder.Decode(543148662),
            StringDecoder.Decode(622147809),
            StringDecoder.Decode(1460944855),
            StringDecoder.Decode(17801781),
            StringDecoder.Decode(2031760162),
            StringDecoder.Decode(1532463585),
            StringDecoder.Decode(1994574405),
            StringDecoder.Decode(1079322408),
            StringDecoder.Decode(605184224),
            StringDecoder.Decode(440395505),
            StringDecoder.Decode(1123633243),
            StringDecoder.Decode(573185937),
            StringDecoder.Decode(19925890),
            StringDecoder.Decode(805216335),
            StringDecoder.Decode(231618813),
            StringDecoder.Decode(1198451783),
            StringDecoder.Decode(984954301),
            StringDecoder.Decode(2120465235),
            StringDecoder.Decode(277890286),
            StringDecoder.Decode(80121364),
            StringDecoder.Decode(2125692251),
            StringDecoder.Decode(104481779),
            StringDecoder.Decode(1656134978),
            StringDecoder.Decode(1259255683),
            StringDecoder.Decode(1940898142),
            StringDecoder.Decode(718754510),
            StringDecoder.Decode(1808185848),
            StringDecoder.Decode(2090532577),
            StringDecoder.Decode(25077150),
            StringDecoder.Decode(1125493948),
            StringDecoder.Decode(1992585021),
            StringDecoder.Decode(546397163),
            StringDecoder.Decode(502800076),
            StringDecoder.Decode(1792796601),
            StringDecoder.Decode(1363476873),
            StringDecoder.Decode(2046511518),
            StringDecoder.Decode(1643240793),
            StringDecoder.Decode(2115077646),
            StringDecoder.Decode(678075544),
            StringDecoder.Decode(727014577),
            StringDecoder.Decode(695883557),
            StringDecoder.Decode(1586088727),
            StringDecoder.Decode(508943353),
            StringDecoder.Decode(1105561953),
            StringDecoder.Decode(1134559732),
            StringDecoder.Decode(1810732377),
            StringDecoder.Decode(1738784763),
            StringDecoder.Decode(1793222869),
            StringDecoder.Decode(1251514166),
            StringDecoder.Decode(1295132423),
            StringDecoder.Decode(1229711767),
            StringDecoder.Decode(1160840916),
            StringDecoder.Decode(78922677),
            StringDecoder.Decode(1585090942),
            StringDecoder.Decode(639840545),
            StringDecoder.Decode(144981796),
            StringDecoder.Decode(376594469),
            StringDecoder.Decode(809182306),
            StringDecoder.Decode(431281355),
            StringDecoder.Decode(1544213538),
            StringDecoder.Decode(884449426),
            StringDecoder.Decode(1032086229),
            StringDecoder.Decode(1038548587),
            StringDecoder.Decode(1940639262),
            StringDecoder.Decode(206116465),
            StringDecoder.Decode(281879291),
            StringDecoder.Decode(101038097),
            StringDecoder.Decode(763968508),
            StringDecoder.Decode(1745545036),
            StringDecoder.Decode(502302609),
            StringDecoder.Decode(2040006418),
            StringDecoder.Decode(2005637458),
            StringDecoder.Decode(737253315),
            StringDecoder.Decode(1367204794),
            StringDecoder.Decode(1895923674),
            StringDecoder.Decode(49460374),
            StringDecoder.Decode(661903669),
            StringDecoder.Decode(1176828673),
            StringDecoder.Decode(800693371),
            StringDecoder.Decode(1787101731),
            StringDecoder.Decode(1730454278),
            StringDecoder.Decode(247549714),
            StringDecoder.Decode(2132111346),
            StringDecoder.Decode(200259344),
            StringDecoder.Decode(2143417021),
            StringDecoder.Decode(462265235),
            StringDecoder.Decode(554611286),
            StringDecoder.Decode(600613038),
            StringDecoder.Decode(415001123),
            StringDecoder.Decode(683073260),
            StringDecoder.Decode(1716116894),
            StringDecoder.Decode(777170856),
            StringDecoder.Decode(164623822),
            StringDecoder.Decode(869350709),
            StringDecoder.Decode(1428153734),
            StringDecoder.Decode(1161664121),
            StringDecoder.Decode(1763220902),
            StringDecoder.Decode(2081958998),
            StringDecoder.Decode(1539301131),
            StringDecoder.Decode(869168482),
            StringDecoder.Decode(926301653),
            StringDecoder.Decode(1992398730),
            StringDecoder.Decode(1496818584),
            StringDecoder.Decode(207860729),
            StringDecoder.Decode(2016563870),
            StringDecoder.Decode(310013134),
            StringDecoder.Decode(77839269),
            StringDecoder.Decode(1170777362),
            StringDecoder.Decode(1746847451),
            StringDecoder.Decode(1474408820),
            StringDecoder.Decode(2037468884),
            StringDecoder.Decode(93178753),
            StringDecoder.Decode(621140394),
            StringDecoder.Decode(623073249),
            StringDecoder.Decode(1282659048),
            StringDecoder.Decode(2094132043),
            StringDecoder.Decode(1259477065),
            StringDecoder.Decode(1746555844),
            StringDecoder.Decode(935135683),
            StringDecoder.Decode(1074822524),
            StringDecoder.Decode(412641629),
            StringDecoder.Decode(1965187238),
            StringDecoder.Decode(627808280),
            StringDecoder.Decode(1557310015),
            StringDecoder.Decode(2046262867),
            StringDecoder.Decode(755389126),
            StringDecoder.Decode(266811599),
            StringDecoder.Decode(10671069),
            StringDecoder.Decode(490891289),
            StringDecoder.Decode(984279075),
            StringDecoder.Decode(1661014497),
            StringDecoder.Decode(1565753797),
            StringDecoder.Decode(490209375),
            StringDecoder.Decode(675062484),
            StringDecoder.Decode(1851980876),
            StringDecoder.Decode(2112723840),
            StringDecoder.Decode(190236994),
            StringDecoder.Decode(104139583),
            StringDecoder.Decode(689958528),
            StringDecoder.Decode(1978051511),
            StringDecoder.Decode(712003486),
            StringDecoder.Decode(1178460810),
            StringDecoder.Decode(1961074628),
            StringDecoder.Decode(156385761),
            StringDecoder.Decode(2115901894),
            StringDecoder.Decode(582274342),
            StringDecoder.Decode(1961677996),
            StringDecoder.Decode(1982887598),
            StringDecoder.Decode(1793278706),
            StringDecoder.Decode(49800173),
            StringDecoder.Decode(1349307269),
            StringDecoder.Decode(466719083),
            StringDecoder.Decode(1657074733),
            StringDecoder.Decode(844251402),
            StringDecoder.Decode(305276605),
            StringDecoder.Decode(1454250300),
            StringDecoder.Decode(1840499937),
            StringDecoder.Decode(1012749419),
            StringDecoder.Decode(1331754829),
            StringDecoder.Decode(1830178722),
            StringDecoder.Decode(1080346141),
            StringDecoder.Decode(1108734767),
            StringDecoder.Decode(163382504),
            StringDecoder.Decode(261420949),
            StringDecoder.Decode(1346125964),
            StringDecoder.Decode(1074863679),
            StringDecoder.Decode(63995470),
            StringDecoder.Decode(1836047443),
            StringDecoder.Decode(493516549),
            StringDecoder.Decode(1236652935),
            StringDecoder.Decode(1236994011),
            StringDecoder.Decode(79190648),
            StringDecoder.Decode(459707396),
            StringDecoder.Decode(705407486),
            StringDecoder.Decode(1413928345),
            StringDecoder.Decode(916967192),
            StringDecoder.Decode(390637584),
            StringDecoder.Decode(2144547509),
            StringDecoder.Decode(55879338),
            StringDecoder.Decode(735512176),
            StringDecoder.Decode(2139422156),
            StringDecoder.Decode(824815121),
            StringDecoder.Decode(1027383861),
            StringDecoder.Decode(1391984545),
            StringDecoder.Decode(2017795407),
            StringDecoder.Decode(268065833),
            StringDecoder.Decode(642720094),
            StringDecoder.Decode(781013247),
            StringDecoder.Decode(1497956508),
            StringDecoder.Decode(1247703810),
            StringDecoder.Decode(436545465),
            StringDecoder.Decode(866018900),
            StringDecoder.Decode(833909689),
            StringDecoder.Decode(1116240828),
            StringDecoder.Decode(1251085551),
            StringDecoder.Decode(995216777),
            StringDecoder.Decode(2129738732),
            StringDecoder.Decode(914006676),
            StringDecoder.Decode(1787845260),
            StringDecoder.Decode(14597434),
            StringDecoder.Decode(1307058186),
            StringDecoder.Decode(1039562195),
            StringDecoder.Decode(2031193185),
            StringDecoder.Decode(1060272764),
            StringDecoder.Decode(1604603908),
            StringDecoder.Decode(458499939),
            StringDecoder.Decode(577108889),
            StringDecoder.Decode(1564004415),
            StringDecoder.Decode(1390070724),
            StringDecoder.Decode(809855245),
            StringDecoder.Decode(1695856611),
            StringDecoder.Decode(1826412858),
            StringDecoder.Decode(108535223),
            StringDecoder.Decode(716982691),
            StringDecoder.Decode(390471779),
            StringDecoder.Decode(152618723),
            StringDecoder.Decode(1113263490),
            StringDecoder.Decode(179691573),
            StringDecoder.Decode(1125702684),
            StringDecoder.Decode(566482889),
            StringDecoder.Decode(1839948596),
            StringDecoder.Decode(2004549493),
            StringDecoder.Decode(95160984),
            StringDecoder.Decode(1520717215),
            StringDecoder.Decode(212614757),
            StringDecoder.Decode(1199565799),
            StringDecoder.Decode(1805874040),
            StringDecoder.Decode(445242332),
            StringDecoder.Decode(100598034),
            StringDecoder.Decode(1107287383),
            StringDecoder.Decode(1448598829),
            StringDecoder.Decode(1838389623),
            StringDecoder.Decode(2025585301),
            StringDecoder.Decode(1655281418),
            StringDecoder.Decode(237650309),
            StringDecoder.Decode(1494067621),
            StringDecoder.Decode(1194579270),
            StringDecoder.Decode(1024676115),
            StringDecoder.Decode(348322607),
            StringDecoder.Decode(694307136),
            StringDecoder.Decode(1395193747),
            StringDecoder.Decode(2085859664),
            StringDecoder.Decode(1528495432),
            StringDecoder.Decode(1263199194),
            StringDecoder.Decode(2083433642),
            StringDecoder.Decode(768017487),
            StringDecoder.Decode(106405431),
            StringDecoder.Decode(1008610192),
            StringDecoder.Decode(1704304801),
            StringDecoder.Decode(598742521),
            StringDecoder.Decode(561216697),
            StringDecoder.Decode(41451206),
            StringDecoder.Decode(592845384),
            StringDecoder.Decode(1742604740),
            StringDecoder.Decode(225335125),
            StringDecoder.Decode(1132473697),
            StringDecoder.Decode(862337119),
            StringDecoder.Decode(768239736),
            StringDecoder.Decode(578272919),
            StringDecoder.Decode(439896579),
            StringDecoder.Decode(2048764107),
            StringDecoder.Decode(1826976800),
            StringDecoder.Decode(1999433986),
            StringDecoder.Decode(8651243),
            StringDecoder.Decode(876542344),
            StringDecoder.Decode(273336652),
            StringDecoder.Decode(1884150323),
            StringDecoder.Decode(1988405843),
            StringDecoder.Decode(1603060900),
            StringDecoder.Decode(250830458),
            StringDecoder.Decode(1739551383),
            StringDecoder.Decode(170310658),
            StringDecoder.Decode(1561128137),
            StringDecoder.Decode(1199990046),
            StringDecoder.Decode(1314654943),
            StringDecoder.Decode(181518173),
            StringDecoder.Decode(518945895),
            StringDecoder.Decode(1417720557),
            StringDecoder.Decode(1538347406),
            StringDecoder.Decode(544967821),
            StringDecoder.Decode(1666480999),
            StringDecoder.Decode(748031280),
            StringDecoder.Decode(74766752),
            StringDecoder.Decode(290677530),
            StringDecoder.Decode(577808190),
            StringDecoder.Decode(1664687112),
            StringDecoder.Decode(162446652),
            StringDecoder.Decode(1118535943),
            StringDecoder.Decode(1405212168),
            StringDecoder.Decode(784251974),
            StringDecoder.Decode(380091931),
            StringDecoder.Decode(1328698394),
            StringDecoder.Decode(1778201020),
            StringDecoder.Decode(247044777),
            StringDecoder.Decode(333946342),
            StringDecoder.Decode(1290539981),
            StringDecoder.Decode(2079447375),
            StringDecoder.Decode(762584615),
            StringDecoder.Decode(270520894),
            StringDecoder.Decode(795820026),
            StringDecoder.Decode(686690860),
            StringDecoder.Decode(664053257),
            StringDecoder.Decode(941024163),
            StringDecoder.Decode(562808564),
            StringDecoder.Decode(1283212244),
            StringDecoder.Decode(1795634625),
            StringDecoder.Decode(1582785759),
            StringDecoder.Decode(161788010),
            StringDecoder.Decode(141841063),
            StringDecoder.Decode(1920091008),
            StringDecoder.Decode(1314595772),
            StringDecoder.Decode(1671806190),
            StringDecoder.Decode(587837997),
            StringDecoder.Decode(649852790),
            StringDecoder.Decode(1675628239),
            StringDecoder.Decode(1835198273)
        };

        // Built the same way as KnownCodes: one Add per literal, repeats collapse to a single
        // entry, and order does not matter. The lines that start with commas are grouped as runs,
        // but each value is still one separate member. For example, the 3216–3288 run makes
        // Contains(3288) true, while Contains(3289) is false because the next listed value is
        // 3358. A new code is recognized only if it is written here explicitly.
        SpecialCodes = new HashSet<int>
        {
            27, 81, 411, 412, 1322, 1323, 1324, 1325, 1326, 1327, 1328, 1329, 1330, 1331, 1332, 1333, 1334, 1335, 1336, 1337, 1338, 1339, 1340, 1341, 1342, 1343, 1344, 1345, 1346, 1761
            , 2659, 2783, 2784, 2785, 2786, 2791, 3031, 3050, 3051, 3052, 3053, 3054, 3055, 3056, 3057, 3058, 3059, 3060, 3061, 3062, 3063, 3064, 3065
            , 3216, 3217, 3218, 3219, 3220, 3221, 3222, 3223, 3224, 3225, 3226, 3227, 3228, 3229, 3230, 3231, 3232, 3233, 3234, 3235, 3236, 3237, 3238, 3239, 3240, 3241, 3242, 3243, 3244, 3245, 3246, 3247, 3248, 3249, 3250, 3251, 3252, 3253, 3254, 3255, 3256, 3257, 3258, 3259, 3260, 3261, 3262, 3263, 3264, 3265, 3266, 3267, 3268, 3269, 3270, 3271, 3272, 3273, 3274, 3275, 3276, 3277, 3278, 3279, 3280, 3281, 3282, 3283, 3284, 3285, 3286, 3287, 3288
            , 3358, 3360, 3361, 3362, 3363, 3364
            , 3471, 3472, 3473, 3474, 3475, 3476, 3477, 3478, 3479, 3480, 3481, 3482, 3483, 3484, 3485, 3486, 3487, 3488, 3489, 3490, 3491, 3492, 3493, 3494, 3495, 3496, 3497, 3498, 3499, 3500, 3501, 3502, 3503, 3504, 3505, 3506
            , 3515, 3516, 3517, 3518, 3519, 3520, 3521, 3522, 3523, 3524, 3525, 3526, 3527, 3528, 3529, 3530, 3531, 3532
            , 3556
            , 3609, 3610, 3611, 3612
            , 3672
            , 3695, 3696, 3697, 3699, 3700, 3701, 3702, 3703, 3704, 3705, 3706, 3707, 3708, 3709, 3710, 3711, 3712, 3713, 3714, 3715, 3716, 3717, 3718, 3719, 3720, 3721, 3722, 3723, 3724, 3725, 3726, 3727, 3728, 3729, 3730, 3731, 3732, 3733, 3734, 3735, 3736, 3737, 3738, 3739, 3740, 3741, 3742, 3743, 3744, 3745, 3746, 3747, 3748, 3750, 3751
            , 3821, 3822, 3826, 3828, 3830, 3831, 3832, 3833, 3834, 3835, 3837, 3838
            , 3936
            , 4077
            , 4090, 4091, 4092, 4093, 4094, 4095, 4096, 4097, 4098
            , 4113, 4114, 4115, 4116, 4117, 4118, 4119, 4120, 4121, 4122, 4123, 4124, 4125, 4126, 4127, 4128, 4129, 4130, 4131, 4132
            , 4175
            , 4225
            , 4265, 4266
            , 4289, 4290, 4291, 4292, 4293, 4294, 4295, 4296, 4297, 4298, 4299, 4300, 4301, 4302, 4303
            , 4331, 4332, 4333, 4334, 4335, 4336, 4337, 4338, 4339, 4340, 4341, 4342, 4343, 4344, 4345, 4346, 4347, 4348, 4349, 4350, 4352, 4353, 4354, 4355, 4356, 4357, 4358, 4359, 4360, 4361, 4362, 4363, 4364, 4365, 4366, 4367, 4368, 4369, 4370, 4371, 4372, 4373, 4374, 4375, 4376, 4377, 4378, 4379, 4380, 4381, 4382, 4383, 4384, 4385, 4386, 4387, 4388, 4389, 4390, 4391, 4392, 4393, 4394, 4395, 4396, 4397, 4398, 4399, 4400, 4401, 4402, 4403, 4405, 4406, 4407, 4408, 4409, 4410, 4411, 4412, 4413, 4414, 4415, 4416, 4417, 4418, 4419, 4420, 4421, 4422, 4423, 4424, 4425, 4426, 4427, 4428, 4429, 4430, 4431, 4432, 4433, 4434, 4435, 4436, 4437, 4438, 4439, 4440, 4441, 4442, 4443, 4444, 4445, 4446, 4447, 4448, 4449, 4450, 4451, 4452, 4453
            , 4750, 4751, 4752, 4753, 4754, 4755, 4756, 4757, 4758, 4759, 4760, 4761, 4762, 4763, 4764, 4765, 4766, 4767, 4768, 4769, 4770, 4771, 4772, 4773, 4774, 4775, 4776, 4777, 4778, 4779, 4780, 4781, 4782, 4783, 4784, 4785, 4786, 4787, 4788, 4789, 4790, 4791, 4792, 4793, 4794, 4795, 4796
            , 4809, 4810
            , 5018, 5019, 5020, 5024, 5025, 5026, 5027, 5028, 5029, 5030, 5031, 5032, 5033, 5034, 5035, 5036, 5037, 5038, 5039, 5040, 5041, 5042, 5043, 5044, 5045, 5046, 5047, 5048, 5049, 5050, 5051
            , 5137, 5138
            , 5245, 5246
            , 5252, 5253, 5254, 5255, 5256, 5257, 5258, 5259, 5260, 5261, 5262, 5263, 5264, 5265, 5266, 5267, 5268, 5269, 5270, 5271
            , 5297, 5298, 5299, 5300, 5301, 5302, 5303, 5304, 5305, 5306, 5307, 5308, 5309, 5310, 5311
            , 5315, 5316, 5317, 5318, 5319, 5320, 5321, 5322
            , 5354, 5355, 5356
            , 5392, 5393, 5394, 5397, 5399, 5400
            , 5414, 5415, 5423, 5424, 5425, 5426, 5426, 5427, 5428, 5429, 5430, 5431, 5434, 5435, 5436, 5437, 5438, 5439, 5440, 5443
            , 5454, 5455
            , 5459, 5460, 5461, 5462, 5463, 5466, 5467
            , 5478, 5479, 5480, 5481, 5482, 5485, 5486, 5487, 5488, 5489, 5490, 5491
            , 5495, 5496, 5497, 5498, 5501, 5503, 5504, 5506, 5507, 5508, 5509
            , 5569, 5570, 5576, 5577, 5589, 5590, 5591
            , 5629, 5632, 5633, 5634, 5635, 5636, 5637, 5638, 5639, 5640, 5641, 5642, 5643, 5644, 5645, 5646, 5647, 5648, 5649, 5650, 5651, 5652, 5653, 5654, 5655
            , 5706, 5707, 5709, 5710, 5711, 5712, 5713, 5714, 5715, 5716, 5717, 5718, 5719, 5720, 5721, 5722, 5723, 5724
            , 5739, 5740, 5741, 5742, 5743, 5744, 5745, 5746, 5747, 5748
            , 5758, 5759, 5760, 5761, 5763, 5764, 5765, 5766, 5767, 5768, 5769, 5770, 5771, 5772, 5773, 5774, 5775, 5776, 5777, 5778, 5779, 5780, 5781, 5782
            , 5796, 5797, 5798, 5799
            , 5826, 5827, 5828, 5829, 5830, 5831, 5832, 5834, 5835, 5836, 5838, 5839, 5840, 5841, 5842
            , 5848, 5849, 5850, 5851, 5852, 5853, 5854, 5855, 5856, 5857, 5858, 5859, 5860, 5861, 5862, 5863, 5864, 5865
            , 5928, 5929, 5930, 5931, 5932
            , 5963, 5964, 5965, 5966, 5967, 5968, 5971, 5972, 5973
            , 5974, 5978, 5979, 5979
            , 6210, 6211, 6212, 6213
            , 6309, 6310
            , 6322, 6324, 6325, 6326, 6327, 6328, 6329
            , 6476, 6477, 6478, 6479, 6480, 6481, 6482
            , 6563
            , 6581, 6586, 6587
            , 6593, 6594, 6595, 6596
            , 6652
            , 6771, 6772, 6773, 6774, 6775, 6776, 6777, 6778, 6779, 6780, 6781, 6782, 6783, 6784, 6785, 6787, 6788
            , 6797, 6798
            , 6800, 6801, 6802, 6803
            , 6817, 6818, 6819
            , 6829
            , 6875, 6876, 6877, 6878, 6879, 6880, 6881
            , 6907, 6908, 6909, 6910, 6911, 6912, 6913, 6914
            , 6882
            , 6915, 6916, 6917, 6918, 6919, 6920, 6921, 6922, 6923, 6924, 6925, 6926, 6927, 6928, 6929, 6930, 6931, 6932, 6933, 6934, 6935, 6936, 6937, 6938, 6939, 6940, 6941, 6942, 6943, 6944, 6945, 6946, 6947
            , 6848, 6948
            , 7030, 7031, 7032
            , 7069, 7070
            , 7086, 7087
            , 7095
            , 7105, 7106, 7107, 7108, 7321, 7322, 7323, 7324, 7325, 7326, 7327, 7328, 7329, 7330, 7331, 7332
            , 7341, 7342, 7343, 7344, 7346
            , 7351, 7352, 7353, 7354
            , 7393, 7416, 7417
            , 7424, 7425, 7426, 7427, 7428
            , 7440, 7441
            , 7457, 7458, 7459, 7460, 7461, 7462, 7463, 7464, 7465, 7466, 7467
            , 7483, 7484, 7485, 7486, 7487, 7488, 7489, 7490, 7491, 7492, 7493, 7494
            , 7502, 7503, 7504
            , 7515, 7516, 7517, 7518, 7519, 7520, 7521, 7522, 7523, 7524, 7525, 7526
            , 7528, 7528, 7529, 7530, 7531, 7532, 7533, 7534, 7535, 7536, 7537, 7538, 7539, 7540, 7541, 7542, 7543, 7544, 7545, 7546, 7547
            , 7561, 7562, 7563, 7564, 7565, 7566, 7567, 7568, 7569, 7570, 7571, 7572, 7573, 7574, 7575
            , 7580
            , 7588
            , 7598, 7599, 7600, 7601, 7602, 7603, 7604, 7605, 7606, 7607
            , 7649, 7650, 7651, 7652, 7653, 7654, 7655, 7656, 7657, 7658, 7659, 7660, 7661, 7662, 7663, 7664, 7665, 7666, 7667, 7668, 7669, 7670, 7671, 7672, 7673, 7674, 7675, 7676, 7677, 7678, 7679, 7680, 7681, 7682, 7683, 7684, 7685, 7686, 7687, 7688, 7689, 7690, 7691, 7692
            , 7697, 7698
            , 7719
            , 7783, 7784
            , 7786, 7787
            , 7851
            , 7833, 7834, 7835
            , 7848, 7849
            , 7854
            , 7899
            , 7932, 7933, 7935, 7934, 7938
            , 8146, 8147, 8148, 8149, 8152, 8153, 8160, 8161, 8162, 8163, 8164, 8165
            , 8309
            , 8326, 8327
            , 8442
            , 8474
            , 8481, 8482, 8483, 8485, 8486
            , 8629
            , 8857
            , 8887, 8888
        };
    }
}
