using System;

static partial class FeatureFlags2
{
    private static readonly Boolean enabled;

    static FeatureFlags2()
    {
        // The flag is read once, when the type is first used, and does not change afterwards.
        enabled = dvle();
    }
}
