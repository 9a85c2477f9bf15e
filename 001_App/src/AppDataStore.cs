/*
 * Keeps application data in a folder under the user's Documents directory and exposes one
 * persisted DateTime setting, created in the private constructor. The static instance field holds
 * the single instance.
 */
using System;

internal sealed class AppDataStore : djp
{
	private AppDataStore() : base(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + jlq.cayo(1033669268), jlq.cayo(1278820456))
	{
		// The setting key is KeyPrefix joined with two resolved strings. Both flags are set before
		// the setting is stored in Timestamp.
		fyu<DateTime> setting = new fyu<DateTime>(this, AppDataStore.StoragePaths.KeyPrefix + jlq.cayo(716646781) + jlq.cayo(1207216502))
		{
			bfei = true,
			bfej = true
		};
		this.Timestamp = setting;
	}

	public readonly fyu<DateTime> Timestamp;

	private static AppDataStore instance;

	private readonly struct StoragePaths
	{
		public static readonly string RootName = jlq.cayo(1635910686);

		public static readonly string KeyPrefix = jlq.cayo(1986647277);
	}
}
