/// <summary>
/// With ProfileId.gcfh, passes a DetachableWrapper over a boj, then an nlu, to exvr.
/// </summary>
sealed class SecondaryRegistry2 : RegistryBase {
	public SecondaryRegistry2() : base(ProfileId.gcfh) {
		exvr(new DetachableWrapper(new boj(), false));
		exvr(new nlu());
	}
}
