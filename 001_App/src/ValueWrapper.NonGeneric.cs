/// <summary>
/// Value returned by IValueConverter.Load (the generic ValueWrapper in 002_App is another class).
/// The type is not in the tree; IValueConverter uses none of its members.
/// </summary>
internal class ValueWrapper
{
}
