internal sealed class ExtendedProfile14 : RecordBase
{
	public ExtendedProfile14() : base(ProfileId.Extended14)
	{
		// Sets a 500000 baud bus, together with the mode, access flags, hash and padding choices.
		base.Apply(new SessionOptions2(Mode.Standard, AccessFlags.Extended, BaudRate.Baud500000, HashAlgorithm.Type11, PaddingMode2.Type1));
		// Tag 2019 in category Type60 identifies this profile.
		base.Apply(new TaggedId(2019, Category.Type60));
		base.Apply(Marker.Level1);
		base.SetOption(Marker.Level2);
		base.SetAlternate(Marker.Level2);
		// Handlers are made by CreateHandlers, so the steps before it have already run.
		base.SetHandlers(this.CreateHandlers());
	}
}
