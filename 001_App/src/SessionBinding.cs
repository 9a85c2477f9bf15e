/*
 * Pairs a required service binding with a blob; a null service throws ArgumentNullException, while
 * a null blob is accepted.
 */
using System;

sealed class SessionBinding : ValueEquality
{
    readonly ServiceBinding3 service;
    readonly ByteBlob2 blob;
    public SessionBinding(ServiceBinding3 service, ByteBlob2 blob)
    {
        this.service = service ?? throw new System.ArgumentNullException(StringResolver2.Resolve(-1666950327));
        this.blob = blob;
    }
}
