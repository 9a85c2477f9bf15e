using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class GroupedLookup2 : LicenseBase {
    private readonly Dictionary<StatusCode3, (ValueProfile, List<LookupItem>)> groups = new Dictionary<StatusCode3, (ValueProfile, List<LookupItem>)>();

    /// <summary>
    /// Groups the items by Status into one list per status, each paired with a ValueProfile built
    /// from that list. Empty input yields no groups, and null throws.
    /// </summary>
    public GroupedLookup2(IEnumerable<LookupItem> items) {
        if (items == null) {
            throw new ArgumentNullException();
        }

        foreach (KeyValuePair<StatusCode3, List<LookupItem>> item in (from entry in items
                                                                      group entry by entry.Status into grouping
                                                                      select grouping).ToDictionary((IGrouping<StatusCode3, LookupItem> grouping) => grouping.Key, (IGrouping<StatusCode3, LookupItem> grouping) => grouping.ToList())) {
            ValueProfile value = new ValueProfile(item.Key, item.Value);
            groups[item.Key] = (value, item.Value);
        }
    }

    /// <summary>
    /// Uses the caller's lists as they are, not copies. Changes made to a list after construction
    /// are seen by the stored group and its profile pairing.
    /// </summary>
    public GroupedLookup2(IDictionary<StatusCode3, List<LookupItem>> itemsByStatus) {
        if (itemsByStatus == null) {
            throw new ArgumentNullException();
        }

        foreach (KeyValuePair<StatusCode3, List<LookupItem>> item in itemsByStatus) {
            ValueProfile value = new ValueProfile(item.Key, item.Value);
            groups[item.Key] = (value, item.Value);
        }
    }
}
