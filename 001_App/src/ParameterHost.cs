/*
 * Hosts a nested ParameterSet, a plain bag of internal fields with no logic of its own. Only
 * version has an initial value; all other fields start null, false or zero.
 */
using System;
using System.Collections.Generic;

internal sealed class ParameterHost : fzw
{
    protected internal sealed class ParameterSet
    {
        internal ehb header;
        internal eqc keyMaterial;
        internal gbb cipherState;
        internal oqw signer;
        internal EncryptedPayload reader;
        internal Cache writer;
        internal EncryptedPayload.PayloadBuilder readerState;
        internal Int32[] indexes;
        /// <summary>
        /// Two int-keyed byte-array maps that stay null until assigned.
        /// </summary>
        internal IDictionary<Int32, Byte[]> blocksA;
        internal IDictionary<Int32, Byte[]> blocksB;
        internal Boolean flag;
        internal IDictionary<Int32, ExpressionNode> entries;
        internal ord.orf descriptor;
        internal lph provider;
        internal lxi context;
        internal ConnectionOptions cursor;
        internal DataSegment token;
        internal nle buffer;
        /// <summary>
        /// Set to 2 before the empty constructor body runs.
        /// </summary>
        internal Int16 version = 2;
        public ParameterSet()
        {
        }
    }
}
