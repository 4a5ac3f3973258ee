using System.Configuration;

namespace Common
{
    /// <summary>
    /// Reads the host program's settings.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// The app setting of that key, null when it is absent.
        /// </summary>
        public static string GetAppSetting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
