/// <summary>The toolbar images of the table editor window MainForm4 (blank placeholders, like the others).</summary>
internal static partial class ObjectIdentifiers5
{
    public static readonly NamePair2 FolderOpen = new NamePair2(nameof(FolderOpen), null);
    public static readonly NamePair2 FileOpen = new NamePair2(nameof(FileOpen), null);
    public static readonly NamePair2 FileSave = new NamePair2(nameof(FileSave), null);
    public static readonly NamePair2 Clock = new NamePair2(nameof(Clock), null);
    public static readonly NamePair2 LayoutView = new NamePair2(nameof(LayoutView), null);
    public static readonly NamePair2 TextColumnWidth = new NamePair2(nameof(TextColumnWidth), null);
    public static readonly NamePair2 NumberColumnWidth = new NamePair2(nameof(NumberColumnWidth), null);
    public static readonly NamePair2 ColumnWidthStep = new NamePair2(nameof(ColumnWidthStep), null);
    public static readonly NamePair2 Eye = new NamePair2(nameof(Eye), null);
    public static readonly NamePair2 RowsSelect = new NamePair2(nameof(RowsSelect), null);
    public static readonly NamePair2 ToCopy = new NamePair2(nameof(ToCopy), null);
}
