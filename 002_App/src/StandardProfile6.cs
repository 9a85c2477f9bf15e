internal sealed class StandardProfile6 : RecordBase
{
	/// <summary>
	/// Each Apply and option call configures the base record once for this profile.
	/// </summary>
	public StandardProfile6() : base(ProfileId.Standard6)
	{
		base.Apply(new CipherDescriptor(Mode.Standard, AccessFlags.Read));
		base.Apply(new TaggedId(16, Category.Type10));
		base.Apply(Marker.Level1);
		// SetOption and SetAlternate receive different markers here.
		base.SetOption(Marker.Level19);
		base.SetAlternate(Marker.Level1);
		// The boolean overload of SetOption is also called.
		base.SetOption(true);
	}
}
