/*
 * Binds PageItem to CodecBase under CodecKind.tdx and adds no members of its own.
 */
namespace Metrics
{
    #region Imports

            using App.Expressions;
            using Persistence.Markers;
            using Persistence.Sprites;
        #endregion
    internal sealed class PageCodec
        : CodecBase<PageItem>
    {
        public PageCodec() : base(CodecKind.tdx)
        {
        }
    }
}
