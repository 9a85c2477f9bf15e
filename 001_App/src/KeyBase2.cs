/// <summary>
/// What a cipher, signer or stream is set up with (missing from the tree, written from its
/// callers): keys and cipher presets implement it, and Push/Initialize/CreateScope take it. No
/// caller uses a member of it.
/// </summary>
internal interface KeyBase2
{
}
