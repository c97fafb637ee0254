// Stand-in for LibraryConfiguration, the settings reader that the controls call and that no
// registry serves. It reads and writes the appSettings of a library's own config file: the
// .config beside the calling assembly (Rallaria.Controls.dll.config beside Rallaria.Controls.dll).
using System.Collections.Specialized;
using System.Configuration;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace LibraryConfiguration
{
    public static class LibraryCustomConfig
    {
        /// <summary>
        /// The calling library's settings, read from its config file at each call.
        /// </summary>
        public static NameValueCollection AppSettings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                NameValueCollection settings = new NameValueCollection();
                foreach (KeyValueConfigurationElement element in OpenConfig(Assembly.GetCallingAssembly()).AppSettings.Settings)
                {
                    settings[element.Key] = element.Value;
                }
                return settings;
            }
        }

        /// <summary>
        /// Writes the given settings into the calling library's config file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Save(NameValueCollection settings)
        {
            Configuration config = OpenConfig(Assembly.GetCallingAssembly());
            foreach (string key in settings.AllKeys)
            {
                config.AppSettings.Settings.Remove(key);
                config.AppSettings.Settings.Add(key, settings[key]);
            }
            config.Save(ConfigurationSaveMode.Modified);
        }

        private static Configuration OpenConfig(Assembly library)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = library.Location + ".config";
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }
    }
}
