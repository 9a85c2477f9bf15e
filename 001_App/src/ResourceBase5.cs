/*
 * Abstract resource with reserve, release, trim and readiness operations; Dispose calls a
 * parameterless Release rather than Release(long).
 */
using System;

internal abstract partial class ResourceBase5 : IDisposable
{
    public abstract bool IsReady();

    public abstract void Release(long amount);

    public abstract long Reserve(long amount, int alignment);

    public abstract void Trim(long amount);

    public void Dispose()
    {
        Release();
    }
}
