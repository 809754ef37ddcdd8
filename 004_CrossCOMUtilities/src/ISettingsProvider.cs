namespace CrossCOM.Utilities
{
    /// <summary>
    /// A store of string settings by key, kept per hub or per driver.
    /// </summary>
    public interface ISettingsProvider
    {
        void Clear();
        string GetSetting(string key);
        void SetSetting(string key, string value);
    }
}
