/*
 * Computes a fixed folder tree under the user's Documents folder once, when the class is
 * initialized. The tree is a root folder, a data folder under it with cache and log folders
 * inside, and an output folder beside data. The code only builds path strings and creates no
 * folders.
 */
using System;
using System.IO;

internal static class StoragePaths2
{
	public static readonly string RootFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), ca.qtu(474933447));

	/// <summary>
	/// Static initializers run in textual order, so RootFolder is already set when this line reads
	/// it. Placing this line above RootFolder would pass null to Path.Combine, which throws.
	/// </summary>
	public static readonly string DataFolder = Path.Combine(RootFolder, ca.qtu(1519112738));

	public static readonly string CacheFolder = Path.Combine(DataFolder, ca.qtu(1647823734));

	public static readonly string LogFolder = Path.Combine(DataFolder, ca.qtu(1318429825));

	public static readonly string OutputFolder = Path.Combine(RootFolder, ca.qtu(1825863433));
}
