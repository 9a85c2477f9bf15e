/// <summary>
/// Defines a fixed set of immutable descriptors, each pairing a one-byte code with an optional name
/// and description. The constructor is private, so the static fields here are the only instances.
/// Codes 1, 3, 16 and 32 carry no strings and keep null in both Name and Description. Every other
/// entry gets both strings from TokenTables4.Get lookups made during type initialization. Each
/// field name follows its numeric code, so Code81 holds byte 81.
/// </summary>
sealed class CompressionMethodInfo
{
	public readonly byte Code;

	public readonly string Name;

	public readonly string Description;

	private CompressionMethodInfo(byte code, string name = null, string description = null)
	{
		this.Code = code;
		this.Name = name;
		this.Description = description;
	}

	public static readonly CompressionMethodInfo Code1 = new CompressionMethodInfo(1);

	public static readonly CompressionMethodInfo Code3 = new CompressionMethodInfo(3);

	public static readonly CompressionMethodInfo Code16 = new CompressionMethodInfo(16);

	public static readonly CompressionMethodInfo Code32 = new CompressionMethodInfo(32);

	public static readonly CompressionMethodInfo Code48 = new CompressionMethodInfo(48, TokenTables4.Get(695425112), TokenTables4.Get(510792666));

	public static readonly CompressionMethodInfo Code64 = new CompressionMethodInfo(64, TokenTables4.Get(581750143), TokenTables4.Get(899313211));

	public static readonly CompressionMethodInfo Code80 = new CompressionMethodInfo(80, TokenTables4.Get(105371643), TokenTables4.Get(997774591));

	public static readonly CompressionMethodInfo Code81 = new CompressionMethodInfo(81, TokenTables4.Get(658875908), TokenTables4.Get(1087283620));

	public static readonly CompressionMethodInfo Code82 = new CompressionMethodInfo(82, TokenTables4.Get(322577232), TokenTables4.Get(1395887219));

	public static readonly CompressionMethodInfo Code83 = new CompressionMethodInfo(83, TokenTables4.Get(675794128), TokenTables4.Get(491163244));

	public static readonly CompressionMethodInfo Code96 = new CompressionMethodInfo(96, TokenTables4.Get(225847109), TokenTables4.Get(828274902));

	public static readonly CompressionMethodInfo Code97 = new CompressionMethodInfo(97, TokenTables4.Get(966393838), TokenTables4.Get(271552988));

	public static readonly CompressionMethodInfo Code98 = new CompressionMethodInfo(98, TokenTables4.Get(962340789), TokenTables4.Get(742259299));

	public static readonly CompressionMethodInfo Code128 = new CompressionMethodInfo(128, TokenTables4.Get(376517643), TokenTables4.Get(1593427620));

	public static readonly CompressionMethodInfo Code129 = new CompressionMethodInfo(129, TokenTables4.Get(1390546197), TokenTables4.Get(1336440492));

	public static readonly CompressionMethodInfo Code144 = new CompressionMethodInfo(144, TokenTables4.Get(959428302), TokenTables4.Get(2088943161));

	public static readonly CompressionMethodInfo Code145 = new CompressionMethodInfo(145, TokenTables4.Get(1467713989), TokenTables4.Get(268881987));

	public static readonly CompressionMethodInfo Code161 = new CompressionMethodInfo(161, TokenTables4.Get(1268454231), TokenTables4.Get(2127984521));
}
