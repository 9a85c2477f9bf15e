/*
 * Resource spec limited to two key flags. Its ToString builds a description that has a fixed start
 * and a fixed middle, with labelled parts for nonzero values.
 */
using System;
using System.Diagnostics;

internal sealed class ControlFlags : ResourceSpec, IDisposableSession
{
	public ControlFlags(AlgorithmKind config, ActiveKey typeFlags) : base(config, typeFlags)
	{
		// Any typeFlags other than None or Frozen is rejected. The base constructor has already
		// run when this throws.
		bool flag = typeFlags != ActiveKey.None && typeFlags != ActiveKey.Frozen;
		if (flag)
		{
			throw new ArgumentOutOfRangeException();
		}
	}

	public override string ToString()
	{
		string text = ens.aweg(238200693);
		// Each optional part is appended only when its value is nonzero. The middle piece on the
		// += line is always appended between the first optional part and the other three.
		bool flag = this.qyx() != 0;
		if (flag)
		{
			text = text + ens.aweg(497458004) + FlagFormatter.zpa(this.qyx());
		}
		text += ens.aweg(880204817);
		bool flag2 = this.dtfc() != 0;
		if (flag2)
		{
			text = text + ens.aweg(1549808905) + Inspector.byvp(this.dtfc());
		}
		bool flag3 = this.dtfd() != 0;
		if (flag3)
		{
			text = text + ens.aweg(210095941) + Describer.cxeh(this.dtfd());
		}
		bool flag4 = this.__n51c858cf58190fb18d85d13e() != 0;
		if (flag4)
		{
			text = text + ens.aweg(676009096) + izh.byom(this.__n51c858cf58190fb18d85d13e());
		}
		return text;
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Mode mode = Mode.Tls12;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private gnl setting = gnl.Enabled;
}
