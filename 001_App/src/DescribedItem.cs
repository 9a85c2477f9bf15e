/*
 * ToString returns whatever the subclass's GetIdentifier produces.
 */
using System.Runtime.CompilerServices;

internal abstract class DescribedItem : Asn1Container, IIdentifierProvider
{
	public abstract string GetIdentifier();

	public override string ToString()
	{
		return this.GetIdentifier();
	}
}
