/*
 * Builds a fixed registry of numbered commands as static fields the first time the type is used.
 * Each command has a name, a full name, parsed metadata and a handler. Top-level entries come from
 * the five-argument constructor. Child entries come from the three-argument constructor, which
 * builds names from a parent and reuses the parent's metadata and handler. Every constructor call
 * appends the new instance to the shared All collection, and child calls also append to the
 * parent's Children list. Static fields initialize in textual order, so All must precede Root and
 * each parent must precede its children.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

public sealed class Command
{
    /// <summary>
    /// Every command built here carries a value from 50000 to 59999, except Root, which carries 0.
    /// </summary>
    public readonly Int32 Code;
    public readonly String Name;
    public readonly String FullName;
    /// <summary>
    /// A parent and its children share one metadata object, because the child constructor copies
    /// the parent's field rather than parsing again.
    /// </summary>
    public readonly NamedNode Metadata;
    /// <summary>
    /// Never null after construction: the top-level constructor rejects a null handler, and
    /// children copy a parent's handler that has already passed that check.
    /// </summary>
    public readonly INamedResource Handler;

    /// <summary>
    /// Holds every instance in construction order: Root first, then the region's entries in
    /// declaration order rather than numeric order, so 50070 comes before 50010. It must stay above
    /// Root, because a null All when a constructor calls All.Add would fail type initialization.
    /// Nothing here rejects a repeated Code, so a duplicate would appear twice.
    /// </summary>
    public static readonly ICollection<Command> All = new Collection<Command>();

    /// <summary>
    /// This instance initializer reads the static Root. During Root's own construction the static
    /// is still null, so Root.Parent is null. Later top-level commands get Root, and the child
    /// constructor overwrites the value with the given parent.
    /// </summary>
    public readonly Command Parent = Root;
    /// <summary>
    /// Only the child constructor of another command fills this list. Top-level commands are never
    /// added to Root's Children, so Root's list stays empty even though their Parent points to
    /// Root.
    /// </summary>
    public readonly IList<Command> Children = new List<Command>();

    #region Common Binary Module Params

    /// <summary>
    /// Code 0 passes only because the top-level constructor exempts it from the range check,
    /// letting Root sit outside the 50000–59999 band. Its Name and FullName are null, so
    /// Root.ToString() returns null.
    /// </summary>
    public static readonly Command Root = new Command(null, null, 0, NamedNode.Empty, default(ValueToken));
    /// <summary>
    /// Each top-level entry passes a name, a full name, a code, a metadata path split on '/', and a
    /// default value of a handler type. The strings come from GridTables2.GetString lookups with
    /// fixed keys.
    /// </summary>
    public static readonly Command Code50070 = new Command(GridTables2.GetString(1431005711), GridTables2.GetString(1360985790), 50070, NamedNode.Parse(GridTables2.GetString(1095306404), '/'), default(AngleUnit));
    public static readonly Command Code50010 = new Command(GridTables2.GetString(760015245), GridTables2.GetString(2010543508), 50010, NamedNode.Parse(GridTables2.GetString(736808391), '/'), default(MeasurementUnit));
    public static readonly Command Code50017 = new Command(GridTables2.GetString(351804316), GridTables2.GetString(2124732842), 50017, NamedNode.Parse(GridTables2.GetString(979887515), '/'), default(MeasurementUnit));
    public static readonly Command Code50031 = new Command(GridTables2.GetString(1864830536), GridTables2.GetString(774001792), 50031, NamedNode.Parse(GridTables2.GetString(1540001222), '/'), default(PressureUnit));
    public static readonly Command Code50060 = new Command(GridTables2.GetString(1901606642), GridTables2.GetString(1205410947), 50060, NamedNode.Parse(GridTables2.GetString(601946592), '/'), default(Interval3));
    public static readonly Command Code50062 = new Command(GridTables2.GetString(1875349380), GridTables2.GetString(288171690), 50062, NamedNode.Parse(GridTables2.GetString(180941385), '/'), default(Interval3));
    public static readonly Command Code50106 = new Command(GridTables2.GetString(331256715), GridTables2.GetString(1039783734), 50106, NamedNode.Parse(GridTables2.GetString(739825107), '/'), default(Measure));
    public static readonly Command Code50108 = new Command(GridTables2.GetString(392750802), GridTables2.GetString(27487995), 50108, NamedNode.Parse(GridTables2.GetString(1445812812), '/'), default(ModeUnit));
    public static readonly Command Code50109 = new Command(GridTables2.GetString(762801137), GridTables2.GetString(789429219), 50109, NamedNode.Parse(GridTables2.GetString(1421791865), '/'), default(StateUnit));
    public static readonly Command Code50091 = new Command(GridTables2.GetString(724019457), GridTables2.GetString(330396462), 50091, NamedNode.Parse(GridTables2.GetString(1206777636), '/'), default(StateUnit));
    public static readonly Command Code50090 = new Command(GridTables2.GetString(572223503), GridTables2.GetString(1532344557), 50090, NamedNode.Parse(GridTables2.GetString(448621325), '/'), default(StateUnit));
    public static readonly Command Code50055 = new Command(GridTables2.GetString(39939716), GridTables2.GetString(1656029384), 50055, NamedNode.Parse(GridTables2.GetString(1340576398), '/'), default(TypeDescriptor));
    public static readonly Command Code50011 = new Command(GridTables2.GetString(619359092), GridTables2.GetString(1470558616), 50011, NamedNode.Parse(GridTables2.GetString(3281102), '/'), default(MeasurementUnit));
    public static readonly Command Code50040 = new Command(GridTables2.GetString(1915409044), GridTables2.GetString(894972988), 50040, NamedNode.Parse(GridTables2.GetString(2068066544), '/'), default(MeasureUnit));
    public static readonly Command Code50053 = new Command(GridTables2.GetString(1356180268), GridTables2.GetString(382602593), 50053, NamedNode.Parse(GridTables2.GetString(992663977), '/'), default(TypeDescriptor));
    public static readonly Command Code50080 = new Command(GridTables2.GetString(1657409355), GridTables2.GetString(369469177), 50080, NamedNode.Parse(GridTables2.GetString(40980202), '/'), default(Identifier));
    public static readonly Command Code50030 = new Command(GridTables2.GetString(1182820638), GridTables2.GetString(891803487), 50030, NamedNode.Parse(GridTables2.GetString(276907683), '/'), default(PressureUnit));
    public static readonly Command Code50033 = new Command(GridTables2.GetString(1566383594), GridTables2.GetString(802192705), 50033, NamedNode.Parse(GridTables2.GetString(164859125), '/'), default(PressureUnit));
    public static readonly Command Code50041 = new Command(GridTables2.GetString(453186107), GridTables2.GetString(1002958386), 50041, NamedNode.Parse(GridTables2.GetString(1844334635), '/'), default(UnitDefinition2));
    public static readonly Command Code50042 = new Command(GridTables2.GetString(1392470151), GridTables2.GetString(287620916), 50042, NamedNode.Parse(GridTables2.GetString(1685172839), '/'), default(PressureUnit));
    public static readonly Command Code50110 = new Command(GridTables2.GetString(573400119), GridTables2.GetString(1116370313), 50110, NamedNode.Parse(GridTables2.GetString(964876264), '/'), default(CommandCode));
    public static readonly Command Code50111 = new Command(GridTables2.GetString(1059450289), GridTables2.GetString(359590635), 50111, NamedNode.Parse(GridTables2.GetString(1950892561), '/'), default(CommandCode));
    /// <summary>
    /// This entry and Code50121 split their metadata path on '|' instead of '/'.
    /// </summary>
    public static readonly Command Code50118 = new Command(GridTables2.GetString(731683068), GridTables2.GetString(955265566), 50118, NamedNode.Parse(GridTables2.GetString(685427541), '|'), default(UnitDefinition));
    public static readonly Command Code50121 = new Command(GridTables2.GetString(1436066646), GridTables2.GetString(1615604698), 50121, NamedNode.Parse(GridTables2.GetString(714945365), '|'), default(ValueToken));
    public static readonly Command Code50034 = new Command(GridTables2.GetString(1256079175), GridTables2.GetString(59715810), 50034, NamedNode.Parse(GridTables2.GetString(1156595368), '/'), default(PressureUnit));
    public static readonly Command Code50029 = new Command(GridTables2.GetString(1431759480), GridTables2.GetString(656386319), 50029, NamedNode.Parse(GridTables2.GetString(881424812), '/'), default(PressureUnit));
    public static readonly Command Code50112 = new Command(GridTables2.GetString(1798910280), GridTables2.GetString(1358748409), 50112, NamedNode.Parse(GridTables2.GetString(355107702), '/'), default(Interval3));
    /// <summary>
    /// Child of Code50112: its names are Code50112's names joined to the looked-up suffix, and it
    /// reuses Code50112's metadata and handler. This works only because Code50112 is declared
    /// above. Moving a child above its parent would leave the parent null and throw during type
    /// initialization.
    /// </summary>
    public static readonly Command Code50151 = new Command(Code50112, GridTables2.GetString(1947498886), 50151);
    public static readonly Command Code50152 = new Command(Code50112, GridTables2.GetString(328185567), 50152);
    public static readonly Command Code50135 = new Command(GridTables2.GetString(1785994800), GridTables2.GetString(289117493), 50135, NamedNode.Parse(GridTables2.GetString(1641717320), '/'), default(ToleranceLevel));
    public static readonly Command Code50137 = new Command(GridTables2.GetString(1102144418), GridTables2.GetString(900169527), 50137, NamedNode.Parse(GridTables2.GetString(149052899), '/'), default(FactorUnit));
    public static readonly Command Code50134 = new Command(GridTables2.GetString(2109581767), GridTables2.GetString(543098872), 50134, NamedNode.Parse(GridTables2.GetString(1284660406), '/'), default(UnitDefinition2));
    public static readonly Command Code50136 = new Command(GridTables2.GetString(1793589060), GridTables2.GetString(1947034085), 50136, NamedNode.Parse(GridTables2.GetString(2112396816), '/'), default(MeasureUnit));
    public static readonly Command Code50051 = new Command(GridTables2.GetString(233123955), GridTables2.GetString(641112101), 50051, NamedNode.Parse(GridTables2.GetString(202817490), '/'), default(TypeDescriptor));
    public static readonly Command Code50153 = new Command(Code50051, GridTables2.GetString(348882831), 50153);
    public static readonly Command Code50154 = new Command(Code50051, GridTables2.GetString(4875085), 50154);
    public static readonly Command Code50120 = new Command(GridTables2.GetString(631435081), GridTables2.GetString(1506752626), 50120, NamedNode.Parse(GridTables2.GetString(1248972897), '/'), default(ValueToken));
    public static readonly Command Code50125 = new Command(Code50120, GridTables2.GetString(204476866), 50125);
    public static readonly Command Code50126 = new Command(Code50120, GridTables2.GetString(1196383355), 50126);
    public static readonly Command Code50119 = new Command(GridTables2.GetString(2014139842), GridTables2.GetString(296912161), 50119, NamedNode.Parse(GridTables2.GetString(1323806913), '/'), default(UnitDefinition));
    public static readonly Command Code50127 = new Command(Code50119, GridTables2.GetString(1504854501), 50127);
    public static readonly Command Code50128 = new Command(Code50119, GridTables2.GetString(1887543786), 50128);
    public static readonly Command Code50116 = new Command(GridTables2.GetString(1303857558), GridTables2.GetString(1377847570), 50116, NamedNode.Parse(GridTables2.GetString(1548326652), '/'), default(StateUnit));
    public static readonly Command Code50156 = new Command(Code50116, GridTables2.GetString(1522142680), 50156);
    public static readonly Command Code50158 = new Command(Code50116, GridTables2.GetString(1978560511), 50158);
    public static readonly Command Code50114 = new Command(GridTables2.GetString(580899944), GridTables2.GetString(908451864), 50114, NamedNode.Parse(GridTables2.GetString(492766849), '/'), default(StateUnit));
    public static readonly Command Code50155 = new Command(Code50114, GridTables2.GetString(1608757189), 50155);
    public static readonly Command Code50157 = new Command(Code50114, GridTables2.GetString(49222928), 50157);
    public static readonly Command Code50122 = new Command(GridTables2.GetString(796616775), GridTables2.GetString(272811459), 50122, NamedNode.Parse(GridTables2.GetString(99359341), '/'), default(MeasurementUnit));
    public static readonly Command Code50072 = new Command(GridTables2.GetString(828655534), GridTables2.GetString(613716122), 50072, NamedNode.Parse(GridTables2.GetString(462975634), '/'), default(ValueToken));
    public static readonly Command Code50073 = new Command(GridTables2.GetString(640246216), GridTables2.GetString(1045413896), 50073, NamedNode.Parse(GridTables2.GetString(642984973), '/'), default(ValueToken));
    public static readonly Command Code50012 = new Command(GridTables2.GetString(476947765), GridTables2.GetString(1801077452), 50012, NamedNode.Parse(GridTables2.GetString(136666377), '/'), default(MeasurementUnit));
    public static readonly Command Code50013 = new Command(GridTables2.GetString(1027765342), GridTables2.GetString(1300153355), 50013, NamedNode.Parse(GridTables2.GetString(539482720), '/'), default(ToleranceLevel));
    public static readonly Command Code50014 = new Command(GridTables2.GetString(1319182784), GridTables2.GetString(2037752522), 50014, NamedNode.Parse(GridTables2.GetString(836987307), '/'), default(StateUnit));
    public static readonly Command Code50015 = new Command(GridTables2.GetString(1467121949), GridTables2.GetString(737646195), 50015, NamedNode.Parse(GridTables2.GetString(1526832245), '/'), default(MeasurementUnit));
    public static readonly Command Code50133 = new Command(GridTables2.GetString(1510615027), GridTables2.GetString(1435192793), 50133, NamedNode.Parse(GridTables2.GetString(1937626136), '/'), default(StateUnit));
    public static readonly Command Code50160 = new Command(GridTables2.GetString(1114127967), GridTables2.GetString(612620940), 50160, NamedNode.Parse(GridTables2.GetString(1383016851), '/'), default(PressureUnit));
    public static readonly Command Code50161 = new Command(Code50160, GridTables2.GetString(1740381237), 50161);
    public static readonly Command Code50162 = new Command(Code50160, GridTables2.GetString(1956427287), 50162);
    public static readonly Command Code50020 = new Command(GridTables2.GetString(1293698200), GridTables2.GetString(2039278284), 50020, NamedNode.Parse(GridTables2.GetString(1202833149), '/'), default(SpeedUnit));
    public static readonly Command Code50054 = new Command(GridTables2.GetString(651179409), GridTables2.GetString(1719907565), 50054, NamedNode.Parse(GridTables2.GetString(33602106), '/'), default(TypeDescriptor));
    public static readonly Command Code50050 = new Command(Code50054, GridTables2.GetString(1735071298), 50050);
    public static readonly Command Code50052 = new Command(Code50054, GridTables2.GetString(1734304133), 50052);
    public static readonly Command Code50008 = new Command(GridTables2.GetString(370808643), GridTables2.GetString(337693605), 50008, NamedNode.Parse(GridTables2.GetString(1486799864), '/'), default(MeasurementUnit));
    public static readonly Command Code50140 = new Command(GridTables2.GetString(905808666), GridTables2.GetString(1955796942), 50140, NamedNode.Parse(GridTables2.GetString(1921549398), '/'), default(StateUnit));
    public static readonly Command Code50143 = new Command(GridTables2.GetString(920911914), GridTables2.GetString(1895845307), 50143, NamedNode.Parse(GridTables2.GetString(1731608090), '/'), default(StateUnit));
    public static readonly Command Code50141 = new Command(GridTables2.GetString(238748422), GridTables2.GetString(300384271), 50141, NamedNode.Parse(GridTables2.GetString(604975588), '/'), default(ParameterSet4));
    public static readonly Command Code50032 = new Command(GridTables2.GetString(183922364), GridTables2.GetString(1117410914), 50032, NamedNode.Parse(GridTables2.GetString(949436474), '/'), default(PressureUnit));
    public static readonly Command Code50035 = new Command(GridTables2.GetString(2079176036), GridTables2.GetString(1255316627), 50035, NamedNode.Parse(GridTables2.GetString(1843362142), '/'), default(LengthUnit));

    #endregion

    /// <summary>
    /// Top-level constructor used by Root and by entries without a parent. It does not assign
    /// Parent, so the field initializer's value stays.
    /// </summary>
    private Command(String name, String fullName, Int32 code, NamedNode metadata, INamedResource handler)
    {
        // Examples: 0 passes for Root, 50070 passes, and 49999 or 60000 throw. A throw here
        // happens inside static initialization, so the first use of Command reports it as a
        // TypeInitializationException.
        if (code != 0 && (code < 50000 || code > 59999))
        {
            throw new ArgumentOutOfRangeException();
        }
        // This check runs after the code check, so an entry with both a bad code and a null
        // handler reports the range error.
        if (handler == null)
        {
            throw new ArgumentNullException();
        }
        Name = name;
        FullName = fullName;
        Code = code;
        Metadata = metadata;
        Handler = handler;
        // Registration is the last step, so an instance that fails either check never reaches All.
        All.Add(this);
    }

    /// <summary>
    /// Child constructor: it gives no exemption for code 0 and does not null-check parent. A null
    /// parent throws NullReferenceException at the first read of parent.Name.
    /// </summary>
    private Command(Command parent, String suffix, Int32 code)
    {
        if (code < 50000 || code > 59999)
        {
            throw new ArgumentOutOfRangeException();
        }
        // Name is joined with one looked-up string, and FullName is joined with a string fetched
        // by a separate key. The resulting text depends on what GridTables2 returns for each key.
        Name = parent.Name + GridTables2.GetString(793859180) + suffix;
        FullName = parent.FullName + GridTables2.GetString(801794520) + suffix;
        Code = code;
        // Metadata and Handler are copied from the parent, so the handler already passed the null
        // check in the constructor that built the topmost ancestor.
        Metadata = parent.Metadata;
        Handler = parent.Handler;
        // This overrides the Root value set by the field initializer. Together with the
        // Children.Add below, it keeps the parent link consistent in both directions.
        Parent = parent;
        parent.Children.Add(this);
        All.Add(this);
    }

    /// <summary>
    /// Returns only the short Name, not FullName or Code; for Root this is null.
    /// </summary>
    public override string ToString()
    {
        return Name;
    }
}
