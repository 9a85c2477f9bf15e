/// <summary>
/// Configures the Defaults5 profile by applying, in order, session options, a tagged controller id,
/// two None markers, two combined flags, a one-element list holding uint.MaxValue, and true.
/// </summary>
internal sealed class ProfileDefaults5 : RecordBase
{
	public ProfileDefaults5() : base(ProfileId.Defaults5)
	{
		Apply((ClientDescriptor)new SessionOptions2(Mode.Standard, AccessFlags.Extended, BaudRate.Rate500000, HashAlgorithm.Checksum, PaddingMode2.Zeros));
		Apply(new TaggedId(2016, Category.Controller));
		Apply(Marker.None);
		ApplyEnd(Marker.None);
		ApplyFlags(FirstFlag() | SecondFlag());
		Apply((System.Collections.Generic.IList<uint>)new System.Collections.Generic.List<uint>(){uint.MaxValue});
		Apply(true);
	}
}
