/*
 * Looks up application settings by key in the app's AppSettings configuration section.
 */
using System;
using System.Configuration;

namespace SollaTor
{
    public sealed class ConfigReader
	{
        public static string Read(string key)
        {
            if (ConfigurationManager.AppSettings[key] != null)
                return ConfigurationManager.AppSettings[key];
            // A missing key throws, so callers that treat a setting as optional should check
            // HasConfigKey first.
            throw new Exception(string.Format("Config dosyasında {0} değeri bulunamadı.", key));
        }

        public static bool HasConfigKey(string key)
        {
            return (ConfigurationManager.AppSettings[key] != null);
        }
	}
}
