/*
 * Holds a curve and an EC point source for a ModularReducer. Construction throws ArgumentException
 * when the curve is null or reports no order.
 */
using System;

internal sealed class KeyedParameterHolder : ModularReducer
{
	public KeyedParameterHolder(CurveBase encryptionScheme, IEcPointSource streamMac)
	{
		if (encryptionScheme == null || encryptionScheme.GetOrder() == null)
		{
			throw new ArgumentException(StringResolver2.Get(-1666565581), StringResolver2.Get(-1666564645));
		}
		this.EncryptionScheme = encryptionScheme;
		this.StreamMac = streamMac;
	}

	protected readonly CurveBase EncryptionScheme;

	protected readonly IEcPointSource StreamMac;
}
