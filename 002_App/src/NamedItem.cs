/// <summary>
/// Holds a file name and level, plus label, group and note, each with a flag saying whether it was
/// set; ToString returns only the file name.
/// </summary>
sealed class NamedItem {
	readonly string fileName;
	readonly int level;

	string label;

	bool labelSet;

	string group;

	bool groupSet;

	string note;

	bool noteSet;
	public NamedItem(string filename, int level) {
		fileName = filename;
		this.level = level;
	}
	public override string ToString() {
		string text = fileName;
		return text;
	}
}
