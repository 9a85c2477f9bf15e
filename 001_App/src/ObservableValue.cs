/*
 * A named value whose change handlers are added and removed without locks, and which reports only
 * those writes that differ from the stored value.
 */
using System;
using System.Threading;

/// <summary>
/// A named value that falls back to its initial value until set and reports changes.
/// </summary>
internal class ObservableValue<T>
{
    public string Key;
    public string Description;
    public T InitialValue;

    private Action<ObservableValue<T>> changed;
    private T currentValue;
    private bool hasValue;

    public void AddChangedHandler(Action<ObservableValue<T>> handler)
    {
        // Compare-and-swap loop: if another thread changed the delegate after it was read, the
        // loop retries with the newer one, so no handler is lost.
        Action<ObservableValue<T>> current = changed;
        Action<ObservableValue<T>> seen;
        do
        {
            seen = current;
            var combined = (Action<ObservableValue<T>>)Delegate.Combine(seen, handler);
            current = Interlocked.CompareExchange(ref changed, combined, seen);
        }
        while (!ReferenceEquals(current, seen));
    }

    public void RemoveChangedHandler(Action<ObservableValue<T>> handler)
    {
        Action<ObservableValue<T>> current = changed;
        Action<ObservableValue<T>> seen;
        do
        {
            seen = current;
            var reduced = (Action<ObservableValue<T>>)Delegate.Remove(seen, handler);
            current = Interlocked.CompareExchange(ref changed, reduced, seen);
        }
        while (!ReferenceEquals(current, seen));
    }

    public virtual T GetValue()
    {
        return hasValue ? currentValue : InitialValue;
    }

    public virtual void SetValue(T value)
    {
        // hasValue is set even when nothing changes. With InitialValue 5, SetValue(0) on an int
        // finds currentValue already 0 and raises no event, yet GetValue returns 0 from then on.
        hasValue = true;
        if (object.Equals(currentValue, value))
        {
            return;
        }

        currentValue = value;
        changed?.Invoke(this);
    }
}
