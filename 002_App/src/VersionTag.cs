internal sealed class VersionTag
{
    private string name;
    private int number;
}
