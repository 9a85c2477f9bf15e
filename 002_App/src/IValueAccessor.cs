/// <summary>
/// Sets a value from a GuardedWriteStream and reads back an int.
/// </summary>
internal interface IValueAccessor
{
    void SetValue(GuardedWriteStream stream);
    int GetValue();
}
