/*
 * Holds a ProviderSource and the AlgorithmId read from it once at construction; serviceContract
 * and enabled start as null and false.
 */
using System.IO.Pipes;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;

internal sealed class SessionHolder
{
    private ProviderSource source;

    private AlgorithmId algorithmId;

    private IServiceContract serviceContract;

    private bool enabled;

    public SessionHolder(ProviderSource dongle)
    {
        source = dongle;
        algorithmId = dongle.__n8f24de6bc5f1009c1b985666();
    }
}
