/*
 * Registers a fixed configuration on creation: one item batch with a count, two identifiers and
 * two value ranges, then a channel key.
 */
using System.Collections.Generic;

internal sealed class ConfigurationRanges : RegistryBase
{
    public ConfigurationRanges() : base(ProfileId.ConfigurationRanges)
    {
        ItemBatch batch = new ItemBatch();
        batch.Count = 1048561;
        batch.Identifiers = new List<uint> { 917504u, 1310720u };
        batch.Items = new List<UintPair>
        {
            new UintPair(131072u, 917501u),
            new UintPair(917504u, 1048573u)
        };
        batch.IsDirty = false;
        Register(batch);
        // The key uses the same value as batch.Count, 1048561, so a change to one of them may need
        // to be made to the other.
        Register(new ChannelKey(1048561u, 8));
    }
}
