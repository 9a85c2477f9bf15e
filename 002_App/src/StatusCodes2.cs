/// <summary>
/// Ids of the tune entries the table editor window MainForm4 reads (missing from the tree, written
/// from its callers): the pressure factor, the requested frequency, the recorded pressure and the
/// header flag. The tree holds no list of their ids, so they are numbered here.
/// </summary>
internal static class StatusCodes2
{
    public const int PrimaryStatus = 1;
    public const int SecondaryStatus = 2;
    public const int TertiaryStatus = 3;
    public const int QuaternaryStatus = 4;
}
