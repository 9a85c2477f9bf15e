using System.Collections.Generic;

namespace Routing
{
    /// <summary>
    /// The licences held, looked up by the key they were issued for.
    /// </summary>
    internal sealed class ItemCollection
    {
        private readonly List<ae.LicenseItem> items;

        public ItemCollection(IEnumerable<ae.LicenseItem> items)
        {
            this.items = new List<ae.LicenseItem>(items);
        }

        /// <summary>The licence issued for the key; null when none is held.</summary>
        internal ae.LicenseItem GetItem(string key)
        {
            return items.Find(item => item.Key == key);
        }
    }
}
