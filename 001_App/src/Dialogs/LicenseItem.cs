namespace ae
{
    /// <summary>
    /// One licence held: the key it was issued for (the subject's text, e.g. a serial) and the
    /// feature it grants.
    /// </summary>
    internal sealed class LicenseItem
    {
        public string Key { get; }

        public string Feature { get; }
    }
}
