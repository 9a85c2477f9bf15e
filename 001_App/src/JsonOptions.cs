/*
 * Options holder with an enabled flag that defaults to false, an ignore condition that defaults to
 * Never and a flag that defaults to true. Nested static slots hold a comparer delegate and a hook
 * that configures JsonTypeInfo.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

internal sealed class JsonOptions
{
	public bool Enabled;

	public JsonIgnoreCondition IgnoreCondition = JsonIgnoreCondition.Never;

	public bool DefaultFlag = true;

	[Serializable]
	private sealed class ComparerCache
	{
		public static Func<object, object, bool> Comparer;

		public static readonly JsonOptions.ComparerCache Instance = new JsonOptions.ComparerCache();
	}

	private static class ConfigurationHooks
	{
		public static Action<JsonTypeInfo> Configure;
	}
}
