/*
 * Server configuration values. Each initializer is the value a new Settings starts with, which is
 * used when loading fails or on Reset.
 */
namespace CrossCOM.Server
{
    public class Settings
    {
        public bool UpgradeRequired { get; set; } = true;
        public string DefaultGUID { get; set; } = "679A6748-5F62-45DC-9C64-E47A332ED988";
        public int DefaultInstance { get; set; } = 0;

        public bool UseLocalHost { get; set; } = true;
        public int Port { get; set; } = 4247;

        /// <summary>
        /// True by default, so PutConnected ignores disconnect requests until this is turned off.
        /// </summary>
        public bool BlockDisconnects { get; set; } = true;

        public int ProxyPort { get; set; } = 4274;
    }
}
