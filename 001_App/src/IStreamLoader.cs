using System.IO;

/// <summary>
/// Loads state from the stream it is given.
/// </summary>
internal interface IStreamLoader
{
	void LoadFrom(Stream stream);
}
