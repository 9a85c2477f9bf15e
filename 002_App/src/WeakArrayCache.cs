/*
 * Remembers an array without keeping it alive. SetArray, under one static lock, either drops the
 * holder or creates a new one. The new holder points at the entry the static table keeps for that
 * exact array object, and the entry is created the first time that array is seen. Every cache
 * given the same array shares that entry, which lives only as long as the array.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

/// <summary>
/// Holds an array through weak references, tracking each stored array in a ConditionalWeakTable.
/// </summary>
/// <typeparam name="T"></typeparam>
internal partial struct WeakArrayCache<T>
{
    private static readonly ConditionalWeakTable<T[], SecureBuffer> gcTable = new ConditionalWeakTable<T[], SecureBuffer>();

    private static readonly object __lock = new object();

    public WeakArrayCache(string key) => gcRefHolder = new ArrayHolder { bjbj = LazyLoaders.edky(key) };

    private ArrayHolder gcRefHolder;

    private bool TryGetTarget(out T[] target)
    {
        target = null;
        var gcRef1 = gcRefHolder?.bjbj;
        // No holder or no entry counts as success with a null target, while a collected array
        // yields false.
        if (gcRef1 == null)
        {
            return true;
        }

        target = gcRef1.divz?.Target as T[];

        return target != null;
    }

    public T[] GetArray() => abhg();

    private void TrackTargetObject(T[] target)
    {
        SecureBuffer invalidationMarker;
        if (!gcTable.TryGetValue(target, out invalidationMarker))
        {
            // new object, no existing gc tag
            var gcRef = new CacheEntry2();
            gcRef.diwb = new LoadState();
            gcRef.divz = new WeakReference(target);
            gcRef.diwa = new WeakReference(target, true);
            invalidationMarker = new SecureBuffer(target, gcRef, gcRef.diwb);
            gcTable.Add(target, invalidationMarker);
        }
        this.gcRefHolder.bjbj = invalidationMarker.aili;
    }

    public void SetArray(T[] target)
    {
        var lockTaken = false;
        try
        {
            Monitor.Enter(__lock, ref lockTaken);

            if (target is null)
            {
                gcRefHolder = null;
            }
            else
            {
                // A fresh holder is made on every set, so copies of this struct made earlier keep
                // the old holder and don't see the new array.
                gcRefHolder = new ArrayHolder();
                TrackTargetObject(target);
            }
        }
        finally
        {
            if (lockTaken) Monitor.Exit(__lock);
        }
    }

    public void Store(T[] target) => SetArray(target);

    public void Clear() => SetArray(null);
}
