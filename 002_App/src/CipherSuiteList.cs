/*
 * Configures the holder for profile Id34043 with true and a fixed list of eight uint values.
 */
using System.Collections.Generic;

internal sealed class CipherSuiteList : ObservableHolder
{
    public CipherSuiteList() : base(ProfileId.Id34043)
    {
        Set(true);
        Set(new List<uint> { 2181953671u, 2137751796u, 2180392038u, 2056270318u, 2262335896u, 2180970014u, 2180872259u, 2136604640u });
    }
}
