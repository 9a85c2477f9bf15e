/*
 * Holds either an eir handle or a numeric id with a flag.
 */
using System;

internal sealed class ReferenceHolder
{
    protected readonly eir handle;
    protected readonly Int32 index;
    protected readonly Boolean isValid;

    public ReferenceHolder(eir process)
    {
        this.handle = process;
        // The handle form fixes index at -1 and isValid at false.
        this.index = -1;
        this.isValid = false;
    }

    public ReferenceHolder(Int32 id, Boolean recapture)
    { 
        // The id form leaves handle null.
        this.handle = null;
        this.index = id;
        this.isValid = recapture;
    }
}
