/*
 * Declares the list descriptor that holds string values under the Text kind.
 */
namespace Attributes
{
    internal sealed class StringAttribute : App.Documents.ListDescriptor<string>
    {
        public StringAttribute() : base(App.Queues.Kind.Text)
        {
        }
    }
}
