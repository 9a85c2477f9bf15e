/*
 * Defines a TypedElement fixed to DataKind.Byte, adding nothing else.
 */
namespace Defaults
{
    #region Imports

            using System;
            using App.Storage;
        #endregion
    internal sealed class ByteTag
        : TypedElement
    {
        public ByteTag() : base(DataKind.Byte)
        {
        }
    }
}
