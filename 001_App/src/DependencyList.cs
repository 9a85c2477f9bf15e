/*
 * Keeps a required list of KeyPayload items. The reference is stored as passed, so later changes
 * the caller makes to the list are seen here.
 */
using System.IO.Compression;

internal sealed class DependencyList
{
	private readonly IList<KeyPayload> items;

	public DependencyList(IList<KeyPayload> payloads)
	{
		if (payloads == null)
		{
			throw new ArgumentNullException(StringResolver2.tec(-1666625274));
		}
		items = payloads;
	}
}
