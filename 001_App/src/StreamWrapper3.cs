using System.IO;

/// <summary>
/// Holds a stream without being IDisposable, so the owner must close it.
/// </summary>
internal sealed class StreamWrapper3
{
	private Stream stream;
}
