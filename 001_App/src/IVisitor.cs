using System;

/// <summary>
/// Reset clears state before TryVisit or TryVisitAll are used again.
/// </summary>
internal interface IVisitor
{
	void Reset();

	bool TryVisit(ConnectionState state, Func<ChangeInfo, float, bool> predicate, float threshold);

	bool TryVisitAll(ChangeInfo change, Action<ChangeInfo> onChange, Action<ConnectionState> onState);
}
