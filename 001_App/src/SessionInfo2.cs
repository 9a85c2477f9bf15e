/*
 * A per-session record. It holds a manifest and two switches fixed at construction, a unit and
 * state that can be changed, and a set of seen uint ids.
 */
using System.Collections.Generic;

internal sealed partial class SessionInfo2
{
	public readonly ManifestBase Manifest;
	public readonly bool ChecksumEnabled;
	public readonly bool ValidationEnabled;
	public BaseUnit Unit;
	public SessionState State;
	/// <summary>
	/// A HashSet keeps each id at most once, so adding a duplicate leaves the set unchanged.
	/// </summary>
	public readonly HashSet<uint> SeenIds;

	public SessionInfo2(ManifestBase scope, bool isChecksumOn, bool isValidatedOn)
	{
		SeenIds = new HashSet<uint>();
		Manifest = scope;
		ChecksumEnabled = isChecksumOn;
		ValidationEnabled = isValidatedOn;
	}
}
