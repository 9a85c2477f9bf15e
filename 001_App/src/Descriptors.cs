/// <summary>
/// Declares one hundred forty-four numbered IconSource fields plus one named one. Each is built
/// from a first string resolved through StringResolver2.tec and a second string that is null in
/// most entries. All are static readonly, so each tec call runs once while the class is
/// initialized. If tec throws at that point, the failure surfaces as a TypeInitializationException
/// on first access to any field. No entry reads another, so their textual order affects only the
/// order of the tec calls.
/// </summary>
internal static class IconDescriptors
{
	/// <summary>
	/// Descriptor1 to Descriptor39 each take one resolved string and null for the second.
	/// </summary>
	public static readonly IconSource Descriptor1 = new IconSource(StringResolver2.tec(-1666939067), null);
	public static readonly IconSource Descriptor2 = new IconSource(StringResolver2.tec(-1666939055), null);
	/// <summary>
	/// Descriptor3's key, -1666939040, appears again as the first argument of Descriptor60, 63, 71,
	/// 74 and 77. Each of those repeats the literal, so editing it here leaves them unchanged.
	/// </summary>
	public static readonly IconSource Descriptor3 = new IconSource(StringResolver2.tec(-1666939040), null);
	public static readonly IconSource Descriptor4 = new IconSource(StringResolver2.tec(-1666939024), null);
	public static readonly IconSource Descriptor5 = new IconSource(StringResolver2.tec(-1666939135), null);
	public static readonly IconSource Descriptor6 = new IconSource(StringResolver2.tec(-1666939119), null);
	public static readonly IconSource Descriptor7 = new IconSource(StringResolver2.tec(-1666939100), null);
	public static readonly IconSource Descriptor8 = new IconSource(StringResolver2.tec(-1666939080), null);
	public static readonly IconSource Descriptor9 = new IconSource(StringResolver2.tec(-1666939190), null);
	public static readonly IconSource Descriptor10 = new IconSource(StringResolver2.tec(-1666939174), null);
	public static readonly IconSource Descriptor11 = new IconSource(StringResolver2.tec(-1666939157), null);
	public static readonly IconSource Descriptor12 = new IconSource(StringResolver2.tec(-1666939141), null);
	/// <summary>
	/// readonly fixes only which IconSource each field refers to. It does not stop anyone from
	/// changing that object through its own members, if it has any that allow that.
	/// </summary>
	public static readonly IconSource Descriptor13 = new IconSource(StringResolver2.tec(-1666939251), null);
	public static readonly IconSource Descriptor14 = new IconSource(StringResolver2.tec(-1666939239), null);
	public static readonly IconSource Descriptor15 = new IconSource(StringResolver2.tec(-1666939228), null);
	public static readonly IconSource Descriptor16 = new IconSource(StringResolver2.tec(-1666939210), null);
	public static readonly IconSource Descriptor17 = new IconSource(StringResolver2.tec(-1666939319), null);
	public static readonly IconSource Descriptor18 = new IconSource(StringResolver2.tec(-1666939302), null);
	public static readonly IconSource Descriptor19 = new IconSource(StringResolver2.tec(-1666939291), null);
	public static readonly IconSource Descriptor20 = new IconSource(StringResolver2.tec(-1666939280), null);
	public static readonly IconSource Descriptor21 = new IconSource(StringResolver2.tec(-1666939270), null);
	public static readonly IconSource Descriptor22 = new IconSource(StringResolver2.tec(-1666939387), null);
	public static readonly IconSource Descriptor23 = new IconSource(StringResolver2.tec(-1666939375), null);
	public static readonly IconSource Descriptor24 = new IconSource(StringResolver2.tec(-1666939362), null);
	/// <summary>
	/// The key of Descriptor25, -1666939349, is reused as the first argument of Descriptor96 to
	/// Descriptor101.
	/// </summary>
	public static readonly IconSource Descriptor25 = new IconSource(StringResolver2.tec(-1666939349), null);
	public static readonly IconSource Descriptor26 = new IconSource(StringResolver2.tec(-1666939334), null);
	public static readonly IconSource Descriptor27 = new IconSource(StringResolver2.tec(-1666938411), null);
	public static readonly IconSource Descriptor28 = new IconSource(StringResolver2.tec(-1666938382), null);
	public static readonly IconSource Descriptor29 = new IconSource(StringResolver2.tec(-1666938483), null);
	public static readonly IconSource Descriptor30 = new IconSource(StringResolver2.tec(-1666938455), null);
	public static readonly IconSource Descriptor31 = new IconSource(StringResolver2.tec(-1666938556), null);
	public static readonly IconSource Descriptor32 = new IconSource(StringResolver2.tec(-1666938528), null);
	/// <summary>
	/// Callers reach these fields by name at run time, so a new entry can be added anywhere without
	/// disturbing the others. Renaming or renumbering an existing field breaks every reference to
	/// it.
	/// </summary>
	public static readonly IconSource Descriptor33 = new IconSource(StringResolver2.tec(-1666938502), null);
	public static readonly IconSource Descriptor34 = new IconSource(StringResolver2.tec(-1666938608), null);
	public static readonly IconSource Descriptor35 = new IconSource(StringResolver2.tec(-1666938583), null);
	public static readonly IconSource Descriptor36 = new IconSource(StringResolver2.tec(-1666938687), null);
	public static readonly IconSource Descriptor37 = new IconSource(StringResolver2.tec(-1666938666), null);
	public static readonly IconSource Descriptor38 = new IconSource(StringResolver2.tec(-1666938639), null);
	public static readonly IconSource Descriptor39 = new IconSource(StringResolver2.tec(-1666938738), null);
	/// <summary>
	/// Descriptor40 to Descriptor45 share the first key -1666938715 and differ only in their second
	/// strings. No other entry uses that first key, so these six form a group of their own.
	/// </summary>
	public static readonly IconSource Descriptor40 = new IconSource(StringResolver2.tec(-1666938715), StringResolver2.tec(-1666938705));
	public static readonly IconSource Descriptor41 = new IconSource(StringResolver2.tec(-1666938715), StringResolver2.tec(-1666938695));
	public static readonly IconSource Descriptor42 = new IconSource(StringResolver2.tec(-1666938715), StringResolver2.tec(-1666938810));
	public static readonly IconSource Descriptor43 = new IconSource(StringResolver2.tec(-1666938715), StringResolver2.tec(-1666938795));
	public static readonly IconSource Descriptor44 = new IconSource(StringResolver2.tec(-1666938715), StringResolver2.tec(-1666938778));
	public static readonly IconSource Descriptor45 = new IconSource(StringResolver2.tec(-1666938715), StringResolver2.tec(-1666938767));
	/// <summary>
	/// Descriptor46 to Descriptor58 go back to a single string with null as the second.
	/// </summary>
	public static readonly IconSource Descriptor46 = new IconSource(StringResolver2.tec(-1666938753), null);
	public static readonly IconSource Descriptor47 = new IconSource(StringResolver2.tec(-1666938867), null);
	public static readonly IconSource Descriptor48 = new IconSource(StringResolver2.tec(-1666938851), null);
	public static readonly IconSource Descriptor49 = new IconSource(StringResolver2.tec(-1666938837), null);
	public static readonly IconSource Descriptor50 = new IconSource(StringResolver2.tec(-1666938823), null);
	public static readonly IconSource Descriptor51 = new IconSource(StringResolver2.tec(-1666937912), null);
	public static readonly IconSource Descriptor52 = new IconSource(StringResolver2.tec(-1666937882), null);
	public static readonly IconSource Descriptor53 = new IconSource(StringResolver2.tec(-1666937981), null);
	public static readonly IconSource Descriptor54 = new IconSource(StringResolver2.tec(-1666937954), null);
	public static readonly IconSource Descriptor55 = new IconSource(StringResolver2.tec(-1666937932), null);
	public static readonly IconSource Descriptor56 = new IconSource(StringResolver2.tec(-1666938033), null);
	public static readonly IconSource Descriptor57 = new IconSource(StringResolver2.tec(-1666938014), null);
	public static readonly IconSource Descriptor58 = new IconSource(StringResolver2.tec(-1666937998), null);
	/// <summary>
	/// Descriptor59's first key, -1666938093, is also the second argument of Descriptor60 and of
	/// Descriptor72 to Descriptor77. The same resolved string therefore appears in both positions
	/// in this table.
	/// </summary>
	public static readonly IconSource Descriptor59 = new IconSource(StringResolver2.tec(-1666938093), StringResolver2.tec(-1666939703));
	/// <summary>
	/// Descriptor60 pairs Descriptor3's key with Descriptor59's first key. Descriptor74 and
	/// Descriptor77 pass exactly these two keys again.
	/// </summary>
	public static readonly IconSource Descriptor60 = new IconSource(StringResolver2.tec(-1666939040), StringResolver2.tec(-1666938093));
	/// <summary>
	/// Descriptor61 to Descriptor63 follow a three-step pattern on key -1666938078. It appears
	/// first alone, then with -1666938065 as the second string, then as the second string after
	/// Descriptor3's key. Descriptor69 to Descriptor71 repeat the same pattern on -1666938287.
	/// </summary>
	public static readonly IconSource Descriptor61 = new IconSource(StringResolver2.tec(-1666938078), null);
	public static readonly IconSource Descriptor62 = new IconSource(StringResolver2.tec(-1666938078), StringResolver2.tec(-1666938065));
	public static readonly IconSource Descriptor63 = new IconSource(StringResolver2.tec(-1666939040), StringResolver2.tec(-1666938078));
	/// <summary>
	/// Descriptor64 to Descriptor68 are single-string entries.
	/// </summary>
	public static readonly IconSource Descriptor64 = new IconSource(StringResolver2.tec(-1666938054), null);
	public static readonly IconSource Descriptor65 = new IconSource(StringResolver2.tec(-1666938158), null);
	public static readonly IconSource Descriptor66 = new IconSource(StringResolver2.tec(-1666938127), null);
	public static readonly IconSource Descriptor67 = new IconSource(StringResolver2.tec(-1666938228), null);
	public static readonly IconSource Descriptor68 = new IconSource(StringResolver2.tec(-1666938197), null);
	public static readonly IconSource Descriptor69 = new IconSource(StringResolver2.tec(-1666938287), null);
	public static readonly IconSource Descriptor70 = new IconSource(StringResolver2.tec(-1666938287), StringResolver2.tec(-1666938065));
	public static readonly IconSource Descriptor71 = new IconSource(StringResolver2.tec(-1666939040), StringResolver2.tec(-1666938287));
	/// <summary>
	/// Descriptor72 and Descriptor73 pass the same two keys, as do Descriptor75 and Descriptor76.
	/// Each field still gets its own object from a separate new, so they are distinct references
	/// even where the arguments match. Descriptor72 combines Descriptor61's key with
	/// Descriptor59's, and Descriptor75 combines Descriptor69's key with Descriptor59's.
	/// </summary>
	public static readonly IconSource Descriptor72 = new IconSource(StringResolver2.tec(-1666938078), StringResolver2.tec(-1666938093));
	public static readonly IconSource Descriptor73 = new IconSource(StringResolver2.tec(-1666938078), StringResolver2.tec(-1666938093));
	public static readonly IconSource Descriptor74 = new IconSource(StringResolver2.tec(-1666939040), StringResolver2.tec(-1666938093));
	public static readonly IconSource Descriptor75 = new IconSource(StringResolver2.tec(-1666938287), StringResolver2.tec(-1666938093));
	public static readonly IconSource Descriptor76 = new IconSource(StringResolver2.tec(-1666938287), StringResolver2.tec(-1666938093));
	public static readonly IconSource Descriptor77 = new IconSource(StringResolver2.tec(-1666939040), StringResolver2.tec(-1666938093));
	/// <summary>
	/// Descriptor78 to Descriptor95 each take one string and null.
	/// </summary>
	public static readonly IconSource Descriptor78 = new IconSource(StringResolver2.tec(-1666938273), null);
	public static readonly IconSource Descriptor79 = new IconSource(StringResolver2.tec(-1666938360), null);
	public static readonly IconSource Descriptor80 = new IconSource(StringResolver2.tec(-1666938329), null);
	public static readonly IconSource Descriptor81 = new IconSource(StringResolver2.tec(-1666937390), null);
	public static readonly IconSource Descriptor82 = new IconSource(StringResolver2.tec(-1666937353), null);
	public static readonly IconSource Descriptor83 = new IconSource(StringResolver2.tec(-1666937432), null);
	public static readonly IconSource Descriptor84 = new IconSource(StringResolver2.tec(-1666937529), null);
	public static readonly IconSource Descriptor85 = new IconSource(StringResolver2.tec(-1666937493), null);
	public static readonly IconSource Descriptor86 = new IconSource(StringResolver2.tec(-1666937585), null);
	public static readonly IconSource Descriptor87 = new IconSource(StringResolver2.tec(-1666937553), null);
	public static readonly IconSource Descriptor88 = new IconSource(StringResolver2.tec(-1666937642), null);
	public static readonly IconSource Descriptor89 = new IconSource(StringResolver2.tec(-1666937606), null);
	public static readonly IconSource Descriptor90 = new IconSource(StringResolver2.tec(-1666937698), null);
	public static readonly IconSource Descriptor91 = new IconSource(StringResolver2.tec(-1666937670), null);
	public static readonly IconSource Descriptor92 = new IconSource(StringResolver2.tec(-1666937766), null);
	public static readonly IconSource Descriptor93 = new IconSource(StringResolver2.tec(-1666937737), null);
	public static readonly IconSource Descriptor94 = new IconSource(StringResolver2.tec(-1666937830), null);
	public static readonly IconSource Descriptor95 = new IconSource(StringResolver2.tec(-1666937799), null);
	/// <summary>
	/// Descriptor96 to Descriptor101 pair that reused key with six second keys, none of which
	/// appears anywhere else in the table. Descriptor25 itself passes null in that position.
	/// </summary>
	public static readonly IconSource Descriptor96 = new IconSource(StringResolver2.tec(-1666939349), StringResolver2.tec(-1666936867));
	public static readonly IconSource Descriptor97 = new IconSource(StringResolver2.tec(-1666939349), StringResolver2.tec(-1666936851));
	public static readonly IconSource Descriptor98 = new IconSource(StringResolver2.tec(-1666939349), StringResolver2.tec(-1666936840));
	public static readonly IconSource Descriptor99 = new IconSource(StringResolver2.tec(-1666939349), StringResolver2.tec(-1666936954));
	public static readonly IconSource Descriptor100 = new IconSource(StringResolver2.tec(-1666939349), StringResolver2.tec(-1666936942));
	public static readonly IconSource Descriptor101 = new IconSource(StringResolver2.tec(-1666939349), StringResolver2.tec(-1666936930));
	/// <summary>
	/// Descriptor102 to Descriptor133 are single-string entries again.
	/// </summary>
	public static readonly IconSource Descriptor102 = new IconSource(StringResolver2.tec(-1666936914), null);
	public static readonly IconSource Descriptor103 = new IconSource(StringResolver2.tec(-1666937023), null);
	public static readonly IconSource Descriptor104 = new IconSource(StringResolver2.tec(-1666936988), null);
	public static readonly IconSource Descriptor105 = new IconSource(StringResolver2.tec(-1666937081), null);
	public static readonly IconSource Descriptor106 = new IconSource(StringResolver2.tec(-1666937061), null);
	public static readonly IconSource Descriptor107 = new IconSource(StringResolver2.tec(-1666937152), null);
	public static readonly IconSource Descriptor108 = new IconSource(StringResolver2.tec(-1666937106), null);
	public static readonly IconSource Descriptor109 = new IconSource(StringResolver2.tec(-1666937198), null);
	public static readonly IconSource Descriptor110 = new IconSource(StringResolver2.tec(-1666937163), null);
	public static readonly IconSource Descriptor111 = new IconSource(StringResolver2.tec(-1666937257), null);
	public static readonly IconSource Descriptor112 = new IconSource(StringResolver2.tec(-1666937335), null);
	public static readonly IconSource Descriptor113 = new IconSource(StringResolver2.tec(-1666937284), null);
	public static readonly IconSource Descriptor114 = new IconSource(StringResolver2.tec(-1666944532), null);
	public static readonly IconSource Descriptor115 = new IconSource(StringResolver2.tec(-1666944617), null);
	public static readonly IconSource Descriptor116 = new IconSource(StringResolver2.tec(-1666944598), null);
	public static readonly IconSource Descriptor117 = new IconSource(StringResolver2.tec(-1666944683), null);
	public static readonly IconSource Descriptor118 = new IconSource(StringResolver2.tec(-1666944768), null);
	public static readonly IconSource Descriptor119 = new IconSource(StringResolver2.tec(-1666944735), null);
	public static readonly IconSource Descriptor120 = new IconSource(StringResolver2.tec(-1666944830), null);
	public static readonly IconSource Descriptor121 = new IconSource(StringResolver2.tec(-1666944796), null);
	public static readonly IconSource Descriptor122 = new IconSource(StringResolver2.tec(-1666944881), null);
	public static readonly IconSource Descriptor123 = new IconSource(StringResolver2.tec(-1666944859), null);
	public static readonly IconSource Descriptor124 = new IconSource(StringResolver2.tec(-1666944834), null);
	public static readonly IconSource Descriptor125 = new IconSource(StringResolver2.tec(-1666944933), null);
	public static readonly IconSource Descriptor126 = new IconSource(StringResolver2.tec(-1666944905), null);
	public static readonly IconSource Descriptor127 = new IconSource(StringResolver2.tec(-1666944998), null);
	public static readonly IconSource Descriptor128 = new IconSource(StringResolver2.tec(-1666944057), null);
	public static readonly IconSource Descriptor129 = new IconSource(StringResolver2.tec(-1666944038), null);
	public static readonly IconSource Descriptor130 = new IconSource(StringResolver2.tec(-1666944018), null);
	public static readonly IconSource Descriptor131 = new IconSource(StringResolver2.tec(-1666944124), null);
	public static readonly IconSource Descriptor132 = new IconSource(StringResolver2.tec(-1666944096), null);
	public static readonly IconSource Descriptor133 = new IconSource(StringResolver2.tec(-1666944190), null);
	/// <summary>
	/// Descriptor134 and Descriptor135 pass -1666937081, the same key as Descriptor105. That key is
	/// therefore resolved three times, by three separate tec calls.
	/// </summary>
	public static readonly IconSource Descriptor134 = new IconSource(StringResolver2.tec(-1666937081), null);
	public static readonly IconSource Descriptor135 = new IconSource(StringResolver2.tec(-1666937081), null);
	/// <summary>
	/// Descriptor136 to Descriptor143 are single-string entries.
	/// </summary>
	public static readonly IconSource Descriptor136 = new IconSource(StringResolver2.tec(-1666944155), null);
	public static readonly IconSource Descriptor137 = new IconSource(StringResolver2.tec(-1666944253), null);
	public static readonly IconSource Descriptor138 = new IconSource(StringResolver2.tec(-1666944233), null);
	public static readonly IconSource Descriptor139 = new IconSource(StringResolver2.tec(-1666944200), null);
	public static readonly IconSource Descriptor140 = new IconSource(StringResolver2.tec(-1666944295), null);
	public static readonly IconSource Descriptor141 = new IconSource(StringResolver2.tec(-1666944271), null);
	public static readonly IconSource Descriptor142 = new IconSource(StringResolver2.tec(-1666944370), null);
	public static readonly IconSource Descriptor143 = new IconSource(StringResolver2.tec(-1666944341), null);
	/// <summary>
	/// Descriptor144 repeats -1666944038, the key of Descriptor129.
	/// </summary>
	public static readonly IconSource Descriptor144 = new IconSource(StringResolver2.tec(-1666944038), null);
	// The progress dialog's window icon; the table has no entry for it, so it is named here (the
	// images are blank placeholders in this build).
	public static readonly IconSource ProgressIcon = new IconSource(nameof(ProgressIcon), null);
}
