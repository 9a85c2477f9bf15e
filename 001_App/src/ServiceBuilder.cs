using System.Drawing;

/// <summary>
/// Fills a palette host (ServiceHost3) with its colours while the host is being built. The theme
/// files the colours were read from are not in the tree, so the host gets the plain system
/// colours of a light theme.
/// </summary>
internal sealed class ServiceBuilder
{
	internal void __n5fb2f7cb34f4b627c9d92ba0(ServiceHost3 host)
	{
		host.dyfq().swt(SystemColors.Control);
		host.dyfq().swv(SystemColors.ControlText);
		host.dyfq().sww(SystemColors.ControlDark);
		host.dyfq().swx(SystemColors.ControlLightLight);
		host.dyfq().swy(SystemColors.ControlText);

		host.dyfw().cldw(SystemColors.Control);
		host.dyfw().cldx(SystemColors.ControlText);

		host.dyfx().aqvo(SystemColors.ControlText);
		host.dyfx().aqvp(SystemColors.Window);
		host.dyfx().aqvq(SystemColors.ControlLight);
		host.dyfx().aqvr(SystemColors.ControlDark);
		host.dyfx().aqvs(SystemColors.ControlText);
		host.dyfx().aqvt(SystemColors.ControlLight);
		host.dyfx().aqvu(SystemColors.Control);

		host.dyfy().dqkg(SystemColors.GrayText);

		host.dyfz().cyet(SystemColors.HighlightText);
		host.dyfz().cyeu(SystemColors.HighlightText);
		host.dyfz().cyev(SystemColors.Highlight);
		host.dyfz().cyew(SystemColors.ControlLight);

		host.dyga().yrj(SystemColors.ControlLight);
		host.dyga().yrk(SystemColors.Highlight);
		host.dyga().yrl(SystemColors.ControlText);

		host.dygb().xuz(SystemColors.Control);
		host.dygb().xva(SystemColors.ControlDark);
		host.dygb().xvb(SystemColors.ControlDark);
		host.dygb().xvc(SystemColors.Control);
		host.dygb().xve(SystemColors.ControlDark);
		host.dygb().xvf(SystemColors.ControlLightLight);

		host.dygc().bxbw(SystemColors.ControlLightLight);
		host.dygc().bxbx(SystemColors.Highlight);
		host.dygc().bxby(SystemColors.ControlText);

		host.dygd().bfpf(SystemColors.ControlLight);
		host.dygd().bfpg(SystemColors.Highlight);
		host.dygd().bfph(SystemColors.ControlText);

		host.dygg().cxls(SystemColors.ControlDark);
		host.dygg().cxlt(SystemColors.ControlText);

		host.dygo().aqjb(SystemColors.ControlDark);
	}
}
