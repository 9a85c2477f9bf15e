using Values;

namespace App.Transport
{
    /// <summary>
    /// Numeric value that can not be derived from.
    /// </summary>
    internal sealed class SealedValue : NumericValue
    {
        /// <summary>Initializes a new instance of the <see cref="SealedValue"/> class.</summary>
        /// <param name="id">Identifier of the value.</param>
        public SealedValue(ushort id) : base(id)
        {
        }
    }
}
