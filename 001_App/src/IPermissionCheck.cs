/// <summary>
/// Predicate over a polynomial state.
/// </summary>
internal interface IPermissionCheck
{
	bool Check(PolynomialState state);
}
