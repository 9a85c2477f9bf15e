using System.Collections.Generic;

internal sealed class EnumMaps
{
	/// <summary>
	/// Builds paired forward and reverse maps between enum values and their encoded codes. Each
	/// pair must list the same entries, or a lookup will succeed in one direction only.
	/// </summary>
	static EnumMaps()
	{
		// Every map is created before any entry is written, because the fill steps below read none
		// of them.
		EnumMaps.bufferPoolCodes = new Dictionary<IBufferPool, EncodedText>();
		EnumMaps.codeBufferPools = new Dictionary<EncodedText, IBufferPool>();
		EnumMaps.suite4Codes = new Dictionary<CipherSuite4, EncodedText>();
		EnumMaps.codeSuite4s = new Dictionary<EncodedText, CipherSuite4>();
		EnumMaps.suite3Codes = new Dictionary<CipherSuite3, EncodedText>();
		EnumMaps.codeSuite3s = new Dictionary<EncodedText, CipherSuite3>();
		EnumMaps.statusCodes = new Dictionary<StatusKind, EncodedText>();
		EnumMaps.codeStatuses = new Dictionary<EncodedText, StatusKind>();
		EnumMaps.tierCodes = new Dictionary<ServiceTier, EncodedText>();
		EnumMaps.codeTiers = new Dictionary<EncodedText, ServiceTier>();
		EnumMaps.sqkCodes = new Dictionary<SqkCode, EncodedText>();
		EnumMaps.codeSqks = new Dictionary<EncodedText, SqkCode>();
		EnumMaps.parameterSetCodes = new Dictionary<ParameterSet5, EncodedText>();
		EnumMaps.codeParameterSets = new Dictionary<EncodedText, ParameterSet5>();
		EnumMaps.fxaCodes = new Dictionary<FxaCode, EncodedText>();
		EnumMaps.codeFxas = new Dictionary<EncodedText, FxaCode>();
		EnumMaps.suite2Codes = new Dictionary<CipherSuite2, EncodedText>();
		EnumMaps.codeSuite2s = new Dictionary<EncodedText, CipherSuite2>();
		EnumMaps.serviceKindCodes = new Dictionary<ServiceKind, EncodedText>();
		EnumMaps.codeServiceKinds = new Dictionary<EncodedText, ServiceKind>();
		// The indexer assigns silently, so a repeated key keeps the last value written instead of
		// failing.
		EnumMaps.bufferPoolCodes[IBufferPool.Level0] = CodeTable2.PoolLevel0;
		EnumMaps.bufferPoolCodes[IBufferPool.Level1] = CodeTable2.PoolLevel1;
		EnumMaps.bufferPoolCodes[IBufferPool.Level2] = CodeTable2.PoolLevel2;
		EnumMaps.bufferPoolCodes[IBufferPool.Level3] = CodeTable2.PoolLevel3;
		EnumMaps.bufferPoolCodes[IBufferPool.Level4] = CodeTable2.PoolLevel4;
		EnumMaps.bufferPoolCodes[IBufferPool.Level5] = CodeTable2.PoolLevel5;
		EnumMaps.bufferPoolCodes[IBufferPool.Level6] = CodeTable2.PoolLevel6;
		EnumMaps.bufferPoolCodes[IBufferPool.Level7] = CodeTable2.PoolLevel7;
		EnumMaps.bufferPoolCodes[IBufferPool.Level8] = CodeTable2.PoolLevel8;
		EnumMaps.bufferPoolCodes[IBufferPool.Level9] = CodeTable2.PoolLevel9;
		// Reverse map for pool levels; two levels sharing a code would leave only one entry
		// reachable.
		EnumMaps.codeBufferPools[CodeTable2.PoolLevel0] = IBufferPool.Level0;
		EnumMaps.codeBufferPools[CodeTable2.PoolLevel1] = IBufferPool.Level1;
		EnumMaps.codeBufferPools[CodeTable2.PoolLevel2] = IBufferPool.Level2;
		EnumMaps.codeBufferPools[CodeTable2.PoolLevel3] = IBufferPool.Level3;
		EnumMaps.codeBufferPools[CodeTable2.PoolLevel4] = IBufferPool.Level4;
		EnumMaps.codeBufferPools[CodeTable2.PoolLevel5] = IBufferPool.Level5;
		EnumMaps.codeBufferPools[CodeTable2.PoolLevel6] = IBufferPool.Level6;
		EnumMaps.codeBufferPools[CodeTable2.PoolLevel7] = IBufferPool.Level7;
		EnumMaps.codeBufferPools[CodeTable2.PoolLevel8] = IBufferPool.Level8;
		EnumMaps.codeBufferPools[CodeTable2.PoolLevel9] = IBufferPool.Level9;
		// Six suite values, each with its own code.
		EnumMaps.suite4Codes[CipherSuite4.Alpha] = CodeTable2.Suite4Alpha;
		EnumMaps.suite4Codes[CipherSuite4.Beta] = CodeTable2.Suite4Beta;
		EnumMaps.suite4Codes[CipherSuite4.Gamma] = CodeTable2.Suite4Gamma;
		EnumMaps.suite4Codes[CipherSuite4.Delta] = CodeTable2.Suite4Delta;
		EnumMaps.suite4Codes[CipherSuite4.Epsilon] = CodeTable2.Suite4Epsilon;
		EnumMaps.suite4Codes[CipherSuite4.Zeta] = CodeTable2.Suite4Zeta;
		EnumMaps.codeSuite4s[CodeTable2.Suite4Alpha] = CipherSuite4.Alpha;
		EnumMaps.codeSuite4s[CodeTable2.Suite4Beta] = CipherSuite4.Beta;
		EnumMaps.codeSuite4s[CodeTable2.Suite4Gamma] = CipherSuite4.Gamma;
		EnumMaps.codeSuite4s[CodeTable2.Suite4Delta] = CipherSuite4.Delta;
		EnumMaps.codeSuite4s[CodeTable2.Suite4Epsilon] = CipherSuite4.Epsilon;
		EnumMaps.codeSuite4s[CodeTable2.Suite4Zeta] = CipherSuite4.Zeta;
		// This suite family starts at Key128Variant2; Key128Variant1 has no entry, so a lookup for
		// it finds nothing in either direction.
		EnumMaps.suite3Codes[CipherSuite3.Key128Variant2] = CodeTable2.Suite3Key128Variant2;
		EnumMaps.suite3Codes[CipherSuite3.Key128Variant3] = CodeTable2.Suite3Key128Variant3;
		EnumMaps.suite3Codes[CipherSuite3.Key192Variant1] = CodeTable2.Suite3Key192Variant1;
		EnumMaps.suite3Codes[CipherSuite3.Key192Variant2] = CodeTable2.Suite3Key192Variant2;
		EnumMaps.suite3Codes[CipherSuite3.Key192Variant3] = CodeTable2.Suite3Key192Variant3;
		EnumMaps.suite3Codes[CipherSuite3.Key192Variant4] = CodeTable2.Suite3Key192Variant4;
		EnumMaps.suite3Codes[CipherSuite3.Key256Variant2] = CodeTable2.Suite3Key256Variant2;
		EnumMaps.suite3Codes[CipherSuite3.Key256Variant3] = CodeTable2.Suite3Key256Variant3;
		EnumMaps.suite3Codes[CipherSuite3.Key256Variant4] = CodeTable2.Suite3Key256Variant4;
		EnumMaps.suite3Codes[CipherSuite3.Key256Variant5] = CodeTable2.Suite3Key256Variant5;
		EnumMaps.suite3Codes[CipherSuite3.Key256Variant6] = CodeTable2.Suite3Key256Variant6;
		EnumMaps.suite3Codes[CipherSuite3.Key256Variant7] = CodeTable2.Suite3Key256Variant7;
		EnumMaps.suite3Codes[CipherSuite3.Key256AuthVariant2] = CodeTable2.Suite3Key256AuthVariant2;
		EnumMaps.suite3Codes[CipherSuite3.Key256AuthVariant3] = CodeTable2.Suite3Key256AuthVariant3;
		EnumMaps.suite3Codes[CipherSuite3.Key256AuthVariant4] = CodeTable2.Suite3Key256AuthVariant4;
		EnumMaps.suite3Codes[CipherSuite3.Key256AuthVariant5] = CodeTable2.Suite3Key256AuthVariant5;
		EnumMaps.suite3Codes[CipherSuite3.Key256AuthVariant6] = CodeTable2.Suite3Key256AuthVariant6;
		EnumMaps.suite3Codes[CipherSuite3.Key256AuthVariant7] = CodeTable2.Suite3Key256AuthVariant7;
		// Reverse entries match the forward list one for one, eighteen in all.
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key128Variant2] = CipherSuite3.Key128Variant2;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key128Variant3] = CipherSuite3.Key128Variant3;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key192Variant1] = CipherSuite3.Key192Variant1;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key192Variant2] = CipherSuite3.Key192Variant2;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key192Variant3] = CipherSuite3.Key192Variant3;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key192Variant4] = CipherSuite3.Key192Variant4;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key256Variant2] = CipherSuite3.Key256Variant2;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key256Variant3] = CipherSuite3.Key256Variant3;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key256Variant4] = CipherSuite3.Key256Variant4;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key256Variant5] = CipherSuite3.Key256Variant5;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key256Variant6] = CipherSuite3.Key256Variant6;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key256Variant7] = CipherSuite3.Key256Variant7;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key256AuthVariant2] = CipherSuite3.Key256AuthVariant2;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key256AuthVariant3] = CipherSuite3.Key256AuthVariant3;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key256AuthVariant4] = CipherSuite3.Key256AuthVariant4;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key256AuthVariant5] = CipherSuite3.Key256AuthVariant5;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key256AuthVariant6] = CipherSuite3.Key256AuthVariant6;
		EnumMaps.codeSuite3s[CodeTable2.Suite3Key256AuthVariant7] = CipherSuite3.Key256AuthVariant7;
		// Twelve statuses, mapped in both directions.
		EnumMaps.statusCodes[StatusKind.StatusOne] = CodeTable2.StatusOne;
		EnumMaps.statusCodes[StatusKind.StatusTwo] = CodeTable2.StatusTwo;
		EnumMaps.statusCodes[StatusKind.StatusThree] = CodeTable2.StatusThree;
		EnumMaps.statusCodes[StatusKind.StatusFour] = CodeTable2.StatusFour;
		EnumMaps.statusCodes[StatusKind.StatusFive] = CodeTable2.StatusFive;
		EnumMaps.statusCodes[StatusKind.StatusSix] = CodeTable2.StatusSix;
		EnumMaps.statusCodes[StatusKind.StatusSeven] = CodeTable2.StatusSeven;
		EnumMaps.statusCodes[StatusKind.StatusEight] = CodeTable2.StatusEight;
		EnumMaps.statusCodes[StatusKind.StatusNine] = CodeTable2.StatusNine;
		EnumMaps.statusCodes[StatusKind.StatusTen] = CodeTable2.StatusTen;
		EnumMaps.statusCodes[StatusKind.StatusEleven] = CodeTable2.StatusEleven;
		EnumMaps.statusCodes[StatusKind.StatusTwelve] = CodeTable2.StatusTwelve;
		EnumMaps.codeStatuses[CodeTable2.StatusOne] = StatusKind.StatusOne;
		EnumMaps.codeStatuses[CodeTable2.StatusTwo] = StatusKind.StatusTwo;
		EnumMaps.codeStatuses[CodeTable2.StatusThree] = StatusKind.StatusThree;
		EnumMaps.codeStatuses[CodeTable2.StatusFour] = StatusKind.StatusFour;
		EnumMaps.codeStatuses[CodeTable2.StatusFive] = StatusKind.StatusFive;
		EnumMaps.codeStatuses[CodeTable2.StatusSix] = StatusKind.StatusSix;
		EnumMaps.codeStatuses[CodeTable2.StatusSeven] = StatusKind.StatusSeven;
		EnumMaps.codeStatuses[CodeTable2.StatusEight] = StatusKind.StatusEight;
		EnumMaps.codeStatuses[CodeTable2.StatusNine] = StatusKind.StatusNine;
		EnumMaps.codeStatuses[CodeTable2.StatusTen] = StatusKind.StatusTen;
		EnumMaps.codeStatuses[CodeTable2.StatusEleven] = StatusKind.StatusEleven;
		EnumMaps.codeStatuses[CodeTable2.StatusTwelve] = StatusKind.StatusTwelve;
		// Service kinds go forward through the indexer, like the other maps.
		EnumMaps.serviceKindCodes[ServiceKind.Standard] = CodeTable2.ServiceStandard;
		EnumMaps.serviceKindCodes[ServiceKind.Express] = CodeTable2.ServiceExpress;
		EnumMaps.serviceKindCodes[ServiceKind.Batch] = CodeTable2.ServiceBatch;
		EnumMaps.serviceKindCodes[ServiceKind.Stream] = CodeTable2.ServiceStream;
		EnumMaps.serviceKindCodes[ServiceKind.Priority] = CodeTable2.ServicePriority;
		EnumMaps.serviceKindCodes[ServiceKind.Relay] = CodeTable2.ServiceRelay;
		// The reverse service map uses Add, so two kinds sharing one code make the static
		// constructor throw. The type then fails with TypeInitializationException on every access.
		EnumMaps.codeServiceKinds.Add(CodeTable2.ServiceStandard, ServiceKind.Standard);
		EnumMaps.codeServiceKinds.Add(CodeTable2.ServiceExpress, ServiceKind.Express);
		EnumMaps.codeServiceKinds.Add(CodeTable2.ServiceBatch, ServiceKind.Batch);
		EnumMaps.codeServiceKinds.Add(CodeTable2.ServiceStream, ServiceKind.Stream);
		EnumMaps.codeServiceKinds.Add(CodeTable2.ServicePriority, ServiceKind.Priority);
		EnumMaps.codeServiceKinds.Add(CodeTable2.ServiceRelay, ServiceKind.Relay);
		// Only two codes, kept in both directions.
		EnumMaps.sqkCodes[SqkCode.Primary] = CodeTable2.SqkPrimary;
		EnumMaps.sqkCodes[SqkCode.Secondary] = CodeTable2.SqkSecondary;
		EnumMaps.codeSqks[CodeTable2.SqkPrimary] = SqkCode.Primary;
		EnumMaps.codeSqks[CodeTable2.SqkSecondary] = SqkCode.Secondary;
		// Three tiers, mapped both ways.
		EnumMaps.tierCodes[ServiceTier.Basic] = CodeTable2.TierBasic;
		EnumMaps.tierCodes[ServiceTier.Standard] = CodeTable2.TierStandard;
		EnumMaps.tierCodes[ServiceTier.Premium] = CodeTable2.TierPremium;
		EnumMaps.codeTiers[CodeTable2.TierBasic] = ServiceTier.Basic;
		EnumMaps.codeTiers[CodeTable2.TierStandard] = ServiceTier.Standard;
		EnumMaps.codeTiers[CodeTable2.TierPremium] = ServiceTier.Premium;
		// This family fills the reverse map first; order does not matter, since the two maps are
		// independent.
		EnumMaps.codeParameterSets[CodeTable2.ParametersSmall] = ParameterSet5.Small;
		EnumMaps.codeParameterSets[CodeTable2.ParametersMedium] = ParameterSet5.Medium;
		EnumMaps.codeParameterSets[CodeTable2.ParametersLarge] = ParameterSet5.Large;
		EnumMaps.parameterSetCodes[ParameterSet5.Small] = CodeTable2.ParametersSmall;
		EnumMaps.parameterSetCodes[ParameterSet5.Medium] = CodeTable2.ParametersMedium;
		EnumMaps.parameterSetCodes[ParameterSet5.Large] = CodeTable2.ParametersLarge;
		// Also reverse first; three entries each way.
		EnumMaps.codeFxas[CodeTable2.FxaFirst] = FxaCode.First;
		EnumMaps.codeFxas[CodeTable2.FxaSecond] = FxaCode.Second;
		EnumMaps.codeFxas[CodeTable2.FxaThird] = FxaCode.Third;
		EnumMaps.fxaCodes[FxaCode.First] = CodeTable2.FxaFirst;
		EnumMaps.fxaCodes[FxaCode.Second] = CodeTable2.FxaSecond;
		EnumMaps.fxaCodes[FxaCode.Third] = CodeTable2.FxaThird;
		// Thirty-six entries, listed in pairs with the second variant before the first. Only the
		// keys matter, since dictionary lookup ignores insertion order.
		EnumMaps.suite2Codes[CipherSuite2.JpxPrimarySuite2] = CodeTable2.JpxPrimarySuite2;
		EnumMaps.suite2Codes[CipherSuite2.JpxPrimarySuite1] = CodeTable2.JpxPrimarySuite1;
		EnumMaps.suite2Codes[CipherSuite2.MwoPrimarySuite2] = CodeTable2.MwoPrimarySuite2;
		EnumMaps.suite2Codes[CipherSuite2.MwoPrimarySuite1] = CodeTable2.MwoPrimarySuite1;
		EnumMaps.suite2Codes[CipherSuite2.DfkPrimarySuite2] = CodeTable2.DfkPrimarySuite2;
		EnumMaps.suite2Codes[CipherSuite2.DfkPrimarySuite1] = CodeTable2.DfkPrimarySuite1;
		EnumMaps.suite2Codes[CipherSuite2.JpxPrimarySuite4] = CodeTable2.JpxPrimarySuite4;
		EnumMaps.suite2Codes[CipherSuite2.JpxPrimarySuite3] = CodeTable2.JpxPrimarySuite3;
		EnumMaps.suite2Codes[CipherSuite2.MwoPrimarySuite4] = CodeTable2.MwoPrimarySuite4;
		EnumMaps.suite2Codes[CipherSuite2.MwoPrimarySuite3] = CodeTable2.MwoPrimarySuite3;
		EnumMaps.suite2Codes[CipherSuite2.DfkPrimarySuite4] = CodeTable2.DfkPrimarySuite4;
		EnumMaps.suite2Codes[CipherSuite2.DfkPrimarySuite3] = CodeTable2.DfkPrimarySuite3;
		EnumMaps.suite2Codes[CipherSuite2.JpxPrimarySuite6] = CodeTable2.JpxPrimarySuite6;
		EnumMaps.suite2Codes[CipherSuite2.JpxPrimarySuite5] = CodeTable2.JpxPrimarySuite5;
		EnumMaps.suite2Codes[CipherSuite2.MwoPrimarySuite6] = CodeTable2.MwoPrimarySuite6;
		EnumMaps.suite2Codes[CipherSuite2.MwoPrimarySuite5] = CodeTable2.MwoPrimarySuite5;
		EnumMaps.suite2Codes[CipherSuite2.DfkPrimarySuite6] = CodeTable2.DfkPrimarySuite6;
		EnumMaps.suite2Codes[CipherSuite2.DfkPrimarySuite5] = CodeTable2.DfkPrimarySuite5;
		EnumMaps.suite2Codes[CipherSuite2.JpxSecondarySuite2] = CodeTable2.JpxSecondarySuite2;
		EnumMaps.suite2Codes[CipherSuite2.JpxSecondarySuite1] = CodeTable2.JpxSecondarySuite1;
		EnumMaps.suite2Codes[CipherSuite2.MwoSecondarySuite2] = CodeTable2.MwoSecondarySuite2;
		EnumMaps.suite2Codes[CipherSuite2.MwoSecondarySuite1] = CodeTable2.MwoSecondarySuite1;
		EnumMaps.suite2Codes[CipherSuite2.JpxSecondarySuite4] = CodeTable2.JpxSecondarySuite4;
		EnumMaps.suite2Codes[CipherSuite2.JpxSecondarySuite3] = CodeTable2.JpxSecondarySuite3;
		EnumMaps.suite2Codes[CipherSuite2.MwoSecondarySuite4] = CodeTable2.MwoSecondarySuite4;
		EnumMaps.suite2Codes[CipherSuite2.MwoSecondarySuite3] = CodeTable2.MwoSecondarySuite3;
		EnumMaps.suite2Codes[CipherSuite2.JpxSecondarySuite6] = CodeTable2.JpxSecondarySuite6;
		EnumMaps.suite2Codes[CipherSuite2.JpxSecondarySuite5] = CodeTable2.JpxSecondarySuite5;
		EnumMaps.suite2Codes[CipherSuite2.MwoSecondarySuite6] = CodeTable2.MwoSecondarySuite6;
		EnumMaps.suite2Codes[CipherSuite2.MwoSecondarySuite5] = CodeTable2.MwoSecondarySuite5;
		// Secondary Dfk entries follow ascending order, unlike the paired order above.
		EnumMaps.suite2Codes[CipherSuite2.DfkSecondarySuite1] = CodeTable2.DfkSecondarySuite1;
		EnumMaps.suite2Codes[CipherSuite2.DfkSecondarySuite2] = CodeTable2.DfkSecondarySuite2;
		EnumMaps.suite2Codes[CipherSuite2.DfkSecondarySuite3] = CodeTable2.DfkSecondarySuite3;
		EnumMaps.suite2Codes[CipherSuite2.DfkSecondarySuite4] = CodeTable2.DfkSecondarySuite4;
		EnumMaps.suite2Codes[CipherSuite2.DfkSecondarySuite5] = CodeTable2.DfkSecondarySuite5;
		EnumMaps.suite2Codes[CipherSuite2.DfkSecondarySuite6] = CodeTable2.DfkSecondarySuite6;
		// The reverse list starts with the secondary Dfk block, and it must still cover all
		// thirty-six codes.
		EnumMaps.codeSuite2s[CodeTable2.DfkSecondarySuite1] = CipherSuite2.DfkSecondarySuite1;
		EnumMaps.codeSuite2s[CodeTable2.DfkSecondarySuite2] = CipherSuite2.DfkSecondarySuite2;
		EnumMaps.codeSuite2s[CodeTable2.DfkSecondarySuite3] = CipherSuite2.DfkSecondarySuite3;
		EnumMaps.codeSuite2s[CodeTable2.DfkSecondarySuite4] = CipherSuite2.DfkSecondarySuite4;
		EnumMaps.codeSuite2s[CodeTable2.DfkSecondarySuite5] = CipherSuite2.DfkSecondarySuite5;
		EnumMaps.codeSuite2s[CodeTable2.DfkSecondarySuite6] = CipherSuite2.DfkSecondarySuite6;
		EnumMaps.codeSuite2s[CodeTable2.JpxPrimarySuite2] = CipherSuite2.JpxPrimarySuite2;
		EnumMaps.codeSuite2s[CodeTable2.JpxPrimarySuite1] = CipherSuite2.JpxPrimarySuite1;
		EnumMaps.codeSuite2s[CodeTable2.MwoPrimarySuite2] = CipherSuite2.MwoPrimarySuite2;
		EnumMaps.codeSuite2s[CodeTable2.MwoPrimarySuite1] = CipherSuite2.MwoPrimarySuite1;
		EnumMaps.codeSuite2s[CodeTable2.DfkPrimarySuite2] = CipherSuite2.DfkPrimarySuite2;
		EnumMaps.codeSuite2s[CodeTable2.DfkPrimarySuite1] = CipherSuite2.DfkPrimarySuite1;
		EnumMaps.codeSuite2s[CodeTable2.JpxPrimarySuite4] = CipherSuite2.JpxPrimarySuite4;
		EnumMaps.codeSuite2s[CodeTable2.JpxPrimarySuite3] = CipherSuite2.JpxPrimarySuite3;
		EnumMaps.codeSuite2s[CodeTable2.MwoPrimarySuite4] = CipherSuite2.MwoPrimarySuite4;
		EnumMaps.codeSuite2s[CodeTable2.MwoPrimarySuite3] = CipherSuite2.MwoPrimarySuite3;
		EnumMaps.codeSuite2s[CodeTable2.DfkPrimarySuite4] = CipherSuite2.DfkPrimarySuite4;
		EnumMaps.codeSuite2s[CodeTable2.DfkPrimarySuite3] = CipherSuite2.DfkPrimarySuite3;
		EnumMaps.codeSuite2s[CodeTable2.JpxPrimarySuite6] = CipherSuite2.JpxPrimarySuite6;
		EnumMaps.codeSuite2s[CodeTable2.JpxPrimarySuite5] = CipherSuite2.JpxPrimarySuite5;
		EnumMaps.codeSuite2s[CodeTable2.MwoPrimarySuite6] = CipherSuite2.MwoPrimarySuite6;
		EnumMaps.codeSuite2s[CodeTable2.MwoPrimarySuite5] = CipherSuite2.MwoPrimarySuite5;
		EnumMaps.codeSuite2s[CodeTable2.DfkPrimarySuite6] = CipherSuite2.DfkPrimarySuite6;
		EnumMaps.codeSuite2s[CodeTable2.DfkPrimarySuite5] = CipherSuite2.DfkPrimarySuite5;
		EnumMaps.codeSuite2s[CodeTable2.JpxSecondarySuite2] = CipherSuite2.JpxSecondarySuite2;
		EnumMaps.codeSuite2s[CodeTable2.JpxSecondarySuite1] = CipherSuite2.JpxSecondarySuite1;
		EnumMaps.codeSuite2s[CodeTable2.MwoSecondarySuite2] = CipherSuite2.MwoSecondarySuite2;
		EnumMaps.codeSuite2s[CodeTable2.MwoSecondarySuite1] = CipherSuite2.MwoSecondarySuite1;
		EnumMaps.codeSuite2s[CodeTable2.JpxSecondarySuite4] = CipherSuite2.JpxSecondarySuite4;
		EnumMaps.codeSuite2s[CodeTable2.JpxSecondarySuite3] = CipherSuite2.JpxSecondarySuite3;
		EnumMaps.codeSuite2s[CodeTable2.MwoSecondarySuite4] = CipherSuite2.MwoSecondarySuite4;
		EnumMaps.codeSuite2s[CodeTable2.MwoSecondarySuite3] = CipherSuite2.MwoSecondarySuite3;
		EnumMaps.codeSuite2s[CodeTable2.JpxSecondarySuite6] = CipherSuite2.JpxSecondarySuite6;
		EnumMaps.codeSuite2s[CodeTable2.JpxSecondarySuite5] = CipherSuite2.JpxSecondarySuite5;
		EnumMaps.codeSuite2s[CodeTable2.MwoSecondarySuite6] = CipherSuite2.MwoSecondarySuite6;
		EnumMaps.codeSuite2s[CodeTable2.MwoSecondarySuite5] = CipherSuite2.MwoSecondarySuite5;
	}

	private static readonly Dictionary<IBufferPool, EncodedText> bufferPoolCodes;

	private static readonly Dictionary<EncodedText, IBufferPool> codeBufferPools;

	private static readonly Dictionary<CipherSuite4, EncodedText> suite4Codes;

	private static readonly Dictionary<EncodedText, CipherSuite4> codeSuite4s;

	private static readonly Dictionary<CipherSuite3, EncodedText> suite3Codes;

	private static readonly Dictionary<EncodedText, CipherSuite3> codeSuite3s;

	private static readonly Dictionary<StatusKind, EncodedText> statusCodes;

	private static readonly Dictionary<EncodedText, StatusKind> codeStatuses;

	private static readonly Dictionary<ServiceTier, EncodedText> tierCodes;

	private static readonly Dictionary<EncodedText, ServiceTier> codeTiers;

	private static readonly Dictionary<SqkCode, EncodedText> sqkCodes;

	private static readonly Dictionary<EncodedText, SqkCode> codeSqks;

	private static readonly Dictionary<ParameterSet5, EncodedText> parameterSetCodes;

	private static readonly Dictionary<EncodedText, ParameterSet5> codeParameterSets;

	private static readonly Dictionary<FxaCode, EncodedText> fxaCodes;

	private static readonly Dictionary<EncodedText, FxaCode> codeFxas;

	private static readonly Dictionary<CipherSuite2, EncodedText> suite2Codes;

	private static readonly Dictionary<EncodedText, CipherSuite2> codeSuite2s;

	private static readonly Dictionary<ServiceKind, EncodedText> serviceKindCodes;

	private static readonly Dictionary<EncodedText, ServiceKind> codeServiceKinds;
}
