/*
 * Binds SessionItem to CodecBase under CodecKind.tdz and adds no members of its own, so all
 * behaviour is inherited.
 */
namespace Sessions2
{
    #region Imports

            using System.ComponentModel.Design;
            using System.Diagnostics.CodeAnalysis;
            using System.Drawing.Design;
            using System.Windows.Forms;
            using n;
            using Persistence.Markers;
            using Persistence.Sprites;
        #endregion
    /// <summary>
    /// CA1812 flags internal classes the analyzer never sees instantiated; this attribute silences
    /// that warning for this type.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "<Pending>")]
    internal sealed class SessionCodec
        : CodecBase<SessionItem>
    {
        public SessionCodec() : base(CodecKind.tdz)
        {
        }
    }
}
