using System.Collections;
using System.Collections.Generic;

namespace App.Messages
{
    internal sealed partial class SyncList<T> : IEnumerable, IList<T>, ICollection<T>, IEnumerable<T>
    {
    }
}
