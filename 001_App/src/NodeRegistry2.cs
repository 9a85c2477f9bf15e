/// <summary>
/// Builds a static tree of ObjectIdentifier constants during type initialization. Five roots
/// (NodeRoot, NodeI, NodeJ, NodeK, NodeL) are created from resolved strings, and every other field
/// extends an earlier field through Branch. For example, NodeGA branches from NodeG, which branches
/// from NodeF, which branches from NodeRoot. Field order matters because static initializers run
/// from top to bottom, so moving a child above its parent would call Branch on a null parent.
/// Several fields use the same branch string under different parents.
/// </summary>
abstract class NodeRegistry2
{
	public static readonly ObjectIdentifier NodeRoot = new ObjectIdentifier(StringResolver2.Get(-1666488500));

	public static readonly ObjectIdentifier NodeA = NodeRoot.Branch(StringResolver2.Get(-1666946809));

	public static readonly ObjectIdentifier NodeAA = NodeA.Branch(StringResolver2.Get(-1666946809));

	public static readonly ObjectIdentifier NodeB = NodeA.Branch(StringResolver2.Get(-1666980789));

	public static readonly ObjectIdentifier NodeBA = NodeB.Branch(StringResolver2.Get(-1666488480));

	public static readonly ObjectIdentifier NodeBB = NodeB.Branch(StringResolver2.Get(-1666488470));

	public static readonly ObjectIdentifier NodeBC = NodeB.Branch(StringResolver2.Get(-1666488460));

	public static readonly ObjectIdentifier NodeC = NodeRoot.Branch(StringResolver2.Get(-1666946849));

	public static readonly ObjectIdentifier NodeCA = NodeC.Branch(StringResolver2.Get(-1666946809));

	public static readonly ObjectIdentifier NodeD = NodeRoot.Branch(StringResolver2.Get(-1666980789));

	public static readonly ObjectIdentifier NodeDA = NodeD.Branch(StringResolver2.Get(-1666946809));

	public static readonly ObjectIdentifier NodeE = NodeC.Branch(StringResolver2.Get(-1666946857));

	public static readonly ObjectIdentifier NodeEA = NodeE.Branch(StringResolver2.Get(-1666946809));

	public static readonly ObjectIdentifier NodeEB = NodeE.Branch(StringResolver2.Get(-1666980789));

	public static readonly ObjectIdentifier NodeEC = NodeE.Branch(StringResolver2.Get(-1666946857));

	public static readonly ObjectIdentifier NodeED = NodeE.Branch(StringResolver2.Get(-1666946849));

	public static readonly ObjectIdentifier NodeF = NodeRoot.Branch(StringResolver2.Get(-1666946857));

	public static readonly ObjectIdentifier NodeG = NodeF.Branch(StringResolver2.Get(-1666975516));

	public static readonly ObjectIdentifier NodeGA = NodeG.Branch(StringResolver2.Get(-1666946809));

	public static readonly ObjectIdentifier NodeGB = NodeG.Branch(StringResolver2.Get(-1666980789));

	public static readonly ObjectIdentifier NodeGC = NodeG.Branch(StringResolver2.Get(-1666946857));

	public static readonly ObjectIdentifier NodeGD = NodeG.Branch(StringResolver2.Get(-1666946849));

	public static readonly ObjectIdentifier NodeGE = NodeG.Branch(StringResolver2.Get(-1666980763));

	public static readonly ObjectIdentifier NodeGF = NodeG.Branch(StringResolver2.Get(-1666946841));

	public static readonly ObjectIdentifier NodeGG = NodeG.Branch(StringResolver2.Get(-1666946833));

	public static readonly ObjectIdentifier NodeGH = NodeG.Branch(StringResolver2.Get(-1666946825));

	public static readonly ObjectIdentifier NodeGI = NodeG.Branch(StringResolver2.Get(-1666946817));

	public static readonly ObjectIdentifier NodeGJ = NodeG.Branch(StringResolver2.Get(-1666946937));

	public static readonly ObjectIdentifier NodeGK = NodeG.Branch(StringResolver2.Get(-1666946928));

	public static readonly ObjectIdentifier NodeGL = NodeG.Branch(StringResolver2.Get(-1666946919));

	public static readonly ObjectIdentifier NodeGM = NodeG.Branch(StringResolver2.Get(-1666946910));

	public static readonly ObjectIdentifier NodeGN = NodeG.Branch(StringResolver2.Get(-1666946901));

	public static readonly ObjectIdentifier NodeGO = NodeG.Branch(StringResolver2.Get(-1666946892));

	public static readonly ObjectIdentifier NodeGP = NodeG.Branch(StringResolver2.Get(-1666946883));

	public static readonly ObjectIdentifier NodeGQ = NodeG.Branch(StringResolver2.Get(-1666947002));

	public static readonly ObjectIdentifier NodeGR = NodeG.Branch(StringResolver2.Get(-1666946993));

	public static readonly ObjectIdentifier NodeGS = NodeG.Branch(StringResolver2.Get(-1666946984));

	public static readonly ObjectIdentifier NodeGT = NodeG.Branch(StringResolver2.Get(-1666946975));

	public static readonly ObjectIdentifier NodeH = NodeF.Branch(StringResolver2.Get(-1666946809));

	public static readonly ObjectIdentifier NodeHA = NodeH.Branch(StringResolver2.Get(-1666946809));

	public static readonly ObjectIdentifier NodeHB = NodeH.Branch(StringResolver2.Get(-1666980789));

	public static readonly ObjectIdentifier NodeHC = NodeH.Branch(StringResolver2.Get(-1666946857));

	public static readonly ObjectIdentifier NodeHD = NodeH.Branch(StringResolver2.Get(-1666946849));

	public static readonly ObjectIdentifier NodeHE = NodeH.Branch(StringResolver2.Get(-1666980763));

	public static readonly ObjectIdentifier NodeHF = NodeH.Branch(StringResolver2.Get(-1666946841));

	public static readonly ObjectIdentifier NodeHG = NodeH.Branch(StringResolver2.Get(-1666946833));

	public static readonly ObjectIdentifier NodeI = new ObjectIdentifier(StringResolver2.Get(-1666488450));

	public static readonly ObjectIdentifier NodeJ = new ObjectIdentifier(StringResolver2.Get(-1666488554));

	public static readonly ObjectIdentifier NodeK = new ObjectIdentifier(StringResolver2.Get(-1666488530));

	public static readonly ObjectIdentifier NodeKA = NodeK.Branch(StringResolver2.Get(-1666980789));

	public static readonly ObjectIdentifier NodeKB = NodeK.Branch(StringResolver2.Get(-1666946857));

	public static readonly ObjectIdentifier NodeKC = NodeK.Branch(StringResolver2.Get(-1666946883));

	public static readonly ObjectIdentifier NodeL = new ObjectIdentifier(StringResolver2.Get(-1666488632));

	public static readonly ObjectIdentifier NodeLA = NodeL.Branch(StringResolver2.Get(-1666946801));

	public static readonly ObjectIdentifier NodeLB = NodeL.Branch(StringResolver2.Get(-1666946781));

	public static readonly ObjectIdentifier NodeLBA = NodeLB.Branch(StringResolver2.Get(-1666946809));

	public static readonly ObjectIdentifier NodeLBB = NodeLB.Branch(StringResolver2.Get(-1666980789));

	public static readonly ObjectIdentifier NodeLBC = NodeLB.Branch(StringResolver2.Get(-1666946857));

	public static readonly ObjectIdentifier NodeLBD = NodeLB.Branch(StringResolver2.Get(-1666946849));

	public static readonly ObjectIdentifier NodeLBE = NodeLB.Branch(StringResolver2.Get(-1666980763));

	public static readonly ObjectIdentifier NodeLBF = NodeLB.Branch(StringResolver2.Get(-1666946841));

	public static readonly ObjectIdentifier NodeLBG = NodeLB.Branch(StringResolver2.Get(-1666946833));

	public static readonly ObjectIdentifier NodeLBH = NodeLB.Branch(StringResolver2.Get(-1666946825));
}
