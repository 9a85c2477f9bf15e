using System;

/// <summary>
/// Cloneable predicate over items; in T0 makes the interface contravariant.
/// </summary>
internal interface IMatcher<in T0> : ICloneable
{
	bool Matches(T0 item);
}
