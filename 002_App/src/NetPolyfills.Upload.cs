using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Newer .NET members the upload and download code calls, on the .NET Framework: the one-call MD5
/// hash of a stream, and the body read that takes a cancellation token (the framework's read has
/// none; the token is checked before it starts).
/// </summary>
internal static class NetPolyfillsUpload
{
    extension(MD5)
    {
        public static byte[] HashData(Stream source)
        {
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(source);
            }
        }
    }

    internal static Task<Stream> ReadAsStreamAsync(this HttpContent content, CancellationToken cancellation)
    {
        cancellation.ThrowIfCancellationRequested();
        return content.ReadAsStreamAsync();
    }
}
