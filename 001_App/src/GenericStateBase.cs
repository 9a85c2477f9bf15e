/// <summary>
/// On a non-zero response, wraps the second response item as the result and finishes Completed.
/// </summary>
internal abstract class GenericStateBase<T> : ScheduledTaskBase<ValueHolder7<T>>
{
	protected sealed override void HandleNonZeroResponse(ConnectionState response)
	{
		result.Value = new ValueHolder7<T>((ResponseField)response.GetItems()[1]);
		Finish(ActionKind.Completed);
	}
}
