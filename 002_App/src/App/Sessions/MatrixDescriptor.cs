/*
 * Describes matrix-kind values, starting with a default range of 1, 0, 1 in the configured default
 * shape.
 */
namespace App.Sessions
{
    internal sealed partial class MatrixDescriptor : App.Requests.TypedValue
    {
        public MatrixDescriptor() : base(App.Queues.Kind.Matrix)
        {
            DefaultRange = new Ranges.Interval(1.0d, 0.0d, 1.0d, (App.Collections.Shape)App.Timers.Defaults.DefaultShape);
        }
    }
}
