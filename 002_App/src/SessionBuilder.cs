/// <summary>
/// Sets up a record for the given profile with fixed session options, a tagged id, two markers and
/// combined flags.
/// </summary>
internal class SessionBuilder : RecordBase
{
	public SessionBuilder(ProfileId profileId)
		: base(profileId)
	{
		bfzz(new SessionOptions2((Mode)(byte)1, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)(byte)11, (PaddingMode2)(byte)1));
		bfzz(new TaggedId(2016, (Category)(byte)10));
		bfzz((Marker)1);
		bgaa((Marker)2);
		bgac(gann() | ganq());
	}
}
