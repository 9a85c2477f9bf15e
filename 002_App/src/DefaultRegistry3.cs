/// <summary>
/// With ProfileId.eayd, passes a ReportingPlugin then a TokenWriter, each over a new oif, to exvr.
/// </summary>
sealed class DefaultRegistry3 : RegistryBase {
	public DefaultRegistry3() : base(ProfileId.eayd) {
		exvr(new ReportingPlugin(new oif()));
		exvr(new TokenWriter(new oif()));
	}
}
