/// <summary>
/// Single accessor for the result set.
/// </summary>
internal interface IResultProvider
{
	ResultSet GetResult();
}
