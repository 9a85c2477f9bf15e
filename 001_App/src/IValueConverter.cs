using System.IO;

/// <summary>
/// Load reads a value from a stream; GetSize works per index.
/// </summary>
internal interface IValueConverter
{
	object GetValue();

	int GetSize(int index);

	ValueWrapper Load(Stream stream);
}
