/*
 * Enumerates one static descriptor collection shared by every instance. The static constructor
 * fills it once, adding defaults before extensions, so all enumerators yield the same items in
 * that order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

internal sealed partial class Signer : IEnumerable<BaseDescriptor>, IEnumerable
{
    private static readonly Collection<BaseDescriptor> descriptors;

    static Signer()
    {
        descriptors = new Collection<BaseDescriptor>();
        AddDefaults();
        AddExtensions();
    }

    public IEnumerator<BaseDescriptor> GetEnumerator()
    {
        IEnumerator<BaseDescriptor> enumerator = descriptors.GetEnumerator();
        return enumerator;
    }
}
