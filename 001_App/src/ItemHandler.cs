/// <summary>
/// Delegate type for callbacks that take one ItemEvent and return nothing.
/// </summary>
internal delegate void ItemHandler(ItemEvent item);
