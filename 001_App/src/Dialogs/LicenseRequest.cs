namespace Discovery
{
    /// <summary>
    /// What a piece of work asks the licence for: the feature it needs.
    /// </summary>
    internal sealed class LicenseRequest
    {
        public string Feature { get; }
    }
}
