namespace Defaults
{
    /// <summary>
    /// How licences are checked against a request. Default: one of the licences given must grant
    /// the feature asked for.
    /// </summary>
    internal enum ValidationSettings
    {
        Default
    }
}
