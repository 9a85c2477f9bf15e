namespace ae
{
    /// <summary>
    /// One licence held: the key it was issued for (the subject's text, e.g. a serial) and the
    /// feature it grants.
    /// </summary>
    internal sealed class LicenseItem
    {
        public LicenseItem(string key, string feature)
        {
            Key = key;
            Feature = feature;
        }

        public string Key { get; }

        public string Feature { get; }
    }
}
