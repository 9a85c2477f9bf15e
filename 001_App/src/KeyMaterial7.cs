/*
 * Builds static lookup tables of byte arrays keyed by int. The static constructor runs once before
 * first use and gives primaryEntries and secondaryEntries the same four keys, with different array
 * lengths per table, for example 48 and 36 bytes for one key. extraEntries starts empty, and
 * baseKey is a list of 16 elements.
 */
#nullable disable

using System.Runtime.Versioning;
using System.Collections.Generic;
using System.Text;

internal static class KeyMaterial7
{
    private static readonly List<byte> baseKey = new List<byte>(new byte[16]);

    private static readonly Dictionary<int, byte[]> primaryEntries = new Dictionary<int, byte[]>();

    private static readonly Dictionary<int, byte[]> secondaryEntries = new Dictionary<int, byte[]>();

    private static readonly Dictionary<int, byte[]> extraEntries = new Dictionary<int, byte[]>();

    private static readonly UnicodeEncoding encoding = new UnicodeEncoding();

    static KeyMaterial7()
    {
        primaryEntries[2083783843] = new byte[16];

        secondaryEntries[2083783843] = new byte[2];

        primaryEntries[640175570] = new byte[48];

        secondaryEntries[1493976885] = new byte[6];

        secondaryEntries[1672923045] = new byte[30];

        secondaryEntries[640175570] = new byte[36];

        primaryEntries[1493976885] = new byte[16];

        primaryEntries[1672923045] = new byte[32];
    }
}
