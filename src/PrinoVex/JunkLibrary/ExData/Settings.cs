using System.Configuration;

namespace PrinoVex.JunkLibrary.ExData
{
    /// <summary>
    /// Reads the program's settings from the appSettings section of App.config.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Returns the value stored under p_strKey, or null when the key is missing.
        /// </summary>
        public static string GetSettingValue(string p_strKey)
        {
            return ConfigurationManager.AppSettings[p_strKey];
        }
    }
}
