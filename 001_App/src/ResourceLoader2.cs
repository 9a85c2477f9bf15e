using System.Collections.Generic;

internal abstract partial class ResourceLoader2
{
	/// <summary>
	/// Results come back as out parameters alongside the LoadResult.
	/// </summary>
	public abstract LoadResult Load(string path, out ResourceHandle handle, out ICollection<LexToken> tokens, out ICollection<string> messages);
}
