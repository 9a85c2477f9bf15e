using System;
using System.Collections.Generic;

internal static partial class ResourceImages
{
    /// <summary>
    /// The bitmap, scaled bitmap and icon caches are static and shared, so access to them is
    /// expected to hold cacheLock.
    /// </summary>
    private static readonly Dictionary<(string, int, string, urr, bool), System.Drawing.Bitmap> bitmapCache = new Dictionary<(string, int, string, urr, bool), System.Drawing.Bitmap>();
    private static readonly System.Reflection.Assembly resourceAssembly = typeof(ResourceImages).Assembly;
    /// <summary>
    /// The resource index is built lazily on first use, not when the type loads.
    /// </summary>
    private static readonly Lazy<ResourceIndex2> resourceIndex = new Lazy<ResourceIndex2>(new Func<ResourceIndex2>(ResourceFilters.Instance.aemb));
    private static readonly Dictionary<(string, int, bool), System.Drawing.Bitmap> scaledBitmapCache = new Dictionary<(string, int, bool), System.Drawing.Bitmap>();
    private static readonly Dictionary<(string, string, string, bool), System.Drawing.Icon> iconCache = new Dictionary<(string, string, string, bool), System.Drawing.Icon>();
    private static readonly System.Threading.Lock cacheLock = new System.Threading.Lock();
    /// <summary>
    /// Null means not yet computed, so false and unknown stay distinct.
    /// </summary>
    private static bool? cachedFlag;
    /// <summary>
    /// Icon sizes are in ascending order, from 16 to 64.
    /// </summary>
    private static readonly IReadOnlyList<int> availableSizes = new ReadOnlyArrayList<int>(new int[] { 16, 20, 24, 32, 40, 48, 64 });

    /// <summary>
    /// Alias keys are matched by ordinal comparison, so letter case must match exactly.
    /// </summary>
    private static readonly Dictionary<string, string> aliases =
        new Dictionary<string, string>(StringComparer.Ordinal)
        {
            [StringCache.LookupString(-1645111827)] = LookupTables142.chps(389191609),
            [StringCache.LookupString(-1645111833)] = LookupTables142.chps(943091715),
            [StringCache.LookupString(-1645112040)] = LookupTables142.chps(1137007834),
            [StringCache.LookupString(-1645112052)] = LookupTables142.chps(2032256340),
            [StringCache.LookupString(-1645112001)] = LookupTables142.chps(627334111),
            [StringCache.LookupString(-1645112016)] = LookupTables142.chps(1004052126),
            [StringCache.LookupString(-1645112032)] = LookupTables142.chps(512905455),
            [StringCache.LookupString(-1645111978)] = LookupTables142.chps(402641933),
            [StringCache.LookupString(-1645111989)] = LookupTables142.chps(1397639775),
            [StringCache.LookupString(-1645111943)] = LookupTables142.chps(1892488230),
            [StringCache.LookupString(-1645111961)] = LookupTables142.chps(335391530),
            [StringCache.LookupString(-1645111661)] = LookupTables142.chps(2055893934),
            [StringCache.LookupString(-1645111621)] = LookupTables142.chps(928448246),
            [StringCache.LookupString(-1645111647)] = LookupTables142.chps(244664852)
        };
    private sealed class ResourceNameHolder
    {
        public string resourceName;
    }
    [Serializable]
    private sealed partial class ResourceFilters
    {
        public static readonly ResourceFilters Instance = new ResourceFilters();
        public static Func<System.Drawing.Bitmap, bool> bitmapFilter;
        public static Func<System.Drawing.Bitmap, bool> isEmptyBitmap;
        public static Func<System.Windows.Forms.ToolStripDropDownItem, bool> itemFilter;
    }
    private sealed class ResourceKey
    {
        public string key;
        public bool isFallback;
        public string variant;
    }
    private static class SizeSamplers
    {
        public static Func<System.Drawing.Bitmap, (int Width, int Height, byte[] Data)> sizeSampler;
    }
}
