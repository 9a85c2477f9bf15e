namespace Discovery
{
    /// <summary>
    /// What a piece of work asks the licence for: the feature it needs.
    /// </summary>
    internal sealed class LicenseRequest
    {
        public LicenseRequest(string feature)
        {
            Feature = feature;
        }

        public string Feature { get; }
    }
}
