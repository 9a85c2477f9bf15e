internal readonly partial struct SetCookieHeader
{
    private readonly CookieJar<CookieItem> items;
    private readonly string scheme;
    private readonly int port;
    private readonly string domain;
    private readonly string name;
    private readonly string path;

    public SetCookieHeader()
    {
        items = default(CookieJar<CookieItem>);
        scheme = null;
        port = 0;
        domain = null;
        name = null;
        path = null;
    }

    /// <summary>
    /// Builds up to four parts in order: joined cookie items, a port part, the domain, then the
    /// path. Each part after the first non-empty one is preceded by a separator.
    /// </summary>
    public override string ToString()
    {
        string result = string.Empty;
        CookieJar<CookieItem> cookies = GetItems();
        // GetTotal returns a double, so items are joined only when it is not exactly zero.
        if (cookies.GetTotal() != 0d)
        {
            string joined = cookies.Join(SharedByteTables.Get(1233725449));
            // The two replacements run in order, so the second one also sees any text the first
            // inserted.
            joined = joined.Replace(SharedByteTables.Get(1997501254), SharedByteTables.Get(1647922014));
            joined = joined.Replace(SharedByteTables.Get(2055530645), SharedByteTables.Get(1645094630));
            result += joined;
        }
        // A zero port drops the whole port part, scheme included.
        if (GetPort() != 0)
        {
            if (!string.IsNullOrEmpty(result))
            {
                result += SharedByteTables.Get(1653047246);
            }
            if (!string.IsNullOrEmpty(GetScheme()))
            {
                // Three known schemes are written as fixed texts before the port; any other
                // non-empty scheme is written unchanged.
                if (GetScheme() == SharedByteTables.Get(992895805))
                {
                    result += SharedByteTables.Get(2126181249);
                }
                else if (GetScheme() == SharedByteTables.Get(2073388042))
                {
                    result += SharedByteTables.Get(975561614);
                }
                else if (GetScheme() == SharedByteTables.Get(1862247412))
                {
                    result += SharedByteTables.Get(550254578);
                }
                else
                {
                    result += GetScheme();
                }
            }
            result += GetPort().ToString();
            // When there is no scheme, a fixed text follows the port number instead of preceding
            // it.
            if (string.IsNullOrEmpty(GetScheme()))
            {
                result += SharedByteTables.Get(1439664822);
            }
        }
        if (!string.IsNullOrEmpty(GetDomain()))
        {
            // result is never null here, so comparing it with string.Empty matches the
            // IsNullOrEmpty test used for the port part.
            result = result + (result == string.Empty ? string.Empty : SharedByteTables.Get(1469731412)) + GetDomain();
        }
        if (!string.IsNullOrEmpty(GetPath()))
        {
            result = result + (result == string.Empty ? string.Empty : SharedByteTables.Get(1593236317)) + GetPath();
        }
        return result;
    }
}
