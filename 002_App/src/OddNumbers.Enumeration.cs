using System.Collections;
using System.Collections.Generic;

internal sealed partial class OddNumbers
{
    public IEnumerator<int> GetEnumerator()
    {
        return GetOddNumbers().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
