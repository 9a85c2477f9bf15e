/// <summary>
/// The user's saved settings (written from their callers). This part holds the shared instance and
/// the option that marks entries of the Oim kind with their own border.
/// </summary>
internal sealed partial class UserSettings
{
    private static readonly UserSettings instance = new UserSettings();

    internal readonly SettingValue<bool> bmax = new SettingValue<bool>();

    internal static UserSettings bmbd()
    {
        return instance;
    }

    /// <summary>One saved setting: read with the first method, written with the second.</summary>
    internal sealed class SettingValue<T>
    {
        private T value;

        internal T __na4e09c5763e577dd865a1af7()
        {
            return value;
        }
    }
}
