using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace NorvaLix.src.Configuration
{
    /// <summary>
    /// Keeps the database configuration. Since v2.10.0 every configuration is a JSON file in
    /// lib\internal\config below the program folder, and the file name without ".json" is the
    /// configuration name that the login offers. The loaded configuration is held in memory and
    /// shared: GetConfigData hands the same object to every caller, and changes made to it are
    /// stored with WriteFileConfig. The path of the file in use is kept in the user setting
    /// ConfigFileLocation, so the next start loads the same configuration.
    /// </summary>
    public static class ConfigWrapper
    {
        /// <summary>
        /// Name used when no configuration has been chosen yet, so the first save from the
        /// database settings creates config.json.
        /// </summary>
        private const string defaultConfigName = "config";

        private static string configDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lib", "internal", "config");

        /// <summary>
        /// Configuration in the format used before v2.10.0: one "key=value" line per parameter.
        /// It is still read by the database service and by the system database upgrade.
        /// </summary>
        private static string legacyConfigFile = Path.Combine(configDir, "config.ini");

        private static IDO360_DBConfig currentConfig = null;

        public static string currentConfigName { get; private set; } = defaultConfigName;

        /// <summary>
        /// With allLoad the configuration file is read again from disk; a missing or unreadable
        /// file then throws, which start-up reports before it opens the database settings.
        /// Without allLoad the configuration in memory is returned; if none has been loaded yet
        /// the file is read, and when that fails an empty configuration takes its place, so
        /// the settings pages can fill it and save it under currentConfigName.
        /// </summary>
        public static IDO360_DBConfig GetConfigData(bool allLoad = false)
        {
            if (allLoad)
            {
                LoadStartConfig();
            }
            else if (currentConfig == null)
            {
                try
                {
                    LoadStartConfig();
                }
                catch (Exception)
                {
                    currentConfig = new IDO360_DBConfig();
                }
            }
            return currentConfig;
        }

        /// <summary>
        /// Writes the configuration as the file of the given name, replacing an existing one.
        /// Writing under the current name also makes it the configuration in memory.
        /// </summary>
        public static void WriteFileConfig(IDO360_DBConfig config, string configName)
        {
            Directory.CreateDirectory(configDir);
            File.WriteAllText(GetFilePath(configName), JsonConvert.SerializeObject(config, Formatting.Indented));

            if (configName == currentConfigName)
            {
                currentConfig = config;
            }
        }

        /// <summary>
        /// All readable configuration files, ordered by name. Files that do not hold a
        /// configuration are left out.
        /// </summary>
        public static List<ConfigurationFile> GetConfigurationFiles()
        {
            List<ConfigurationFile> files = new List<ConfigurationFile>();
            if (!Directory.Exists(configDir))
            {
                return files;
            }

            foreach (string file in Directory.GetFiles(configDir, "*.json"))
            {
                try
                {
                    ConfigurationFile configFile = new ConfigurationFile();
                    configFile.configName = Path.GetFileNameWithoutExtension(file);
                    configFile.fileName = file;
                    configFile.config = ReadConfigFile(file);
                    files.Add(configFile);
                }
                catch (Exception)
                {
                }
            }
            return files.OrderBy(x => x.configName).ToList();
        }

        /// <summary>
        /// Switches to a configuration chosen at login and remembers its file for the next start.
        /// </summary>
        public static void SetConfigFromFile(IDO360_DBConfig config, string configName)
        {
            currentConfig = config;
            currentConfigName = configName;

            NorvaLix.Properties.Settings.Default.ConfigFileLocation = GetFilePath(configName);
            NorvaLix.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// All parameters of the legacy configuration file by key. Empty when there is no such
        /// file. Lines without a key are skipped; a repeated key keeps its last value.
        /// </summary>
        public static Dictionary<string, string> GetAllConfigParams()
        {
            Dictionary<string, string> configParams = new Dictionary<string, string>();
            if (!File.Exists(legacyConfigFile))
            {
                return configParams;
            }

            foreach (string line in File.ReadAllLines(legacyConfigFile))
            {
                int pos = line.IndexOf('=');
                if (pos <= 0)
                {
                    continue;
                }
                configParams[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
            }
            return configParams;
        }

        /// <summary>
        /// Writes the current configuration into the legacy file for the database service: the
        /// ConfigParams keys in their order, followed by any other keys the file already held.
        /// Passwords stay encrypted; the database type is written as its number.
        /// </summary>
        public static void ConvertToOldFormat()
        {
            IDO360_DBConfig config = GetConfigData();
            Dictionary<string, string> oldParams = GetAllConfigParams();
            List<string> lines = new List<string>();

            foreach (ConfigParams param in Enum.GetValues(typeof(ConfigParams)))
            {
                lines.Add(param.ToString() + "=" + GetParamValue(config, param));
                oldParams.Remove(param.ToString());
            }
            foreach (KeyValuePair<string, string> entry in oldParams)
            {
                lines.Add(entry.Key + "=" + entry.Value);
            }

            Directory.CreateDirectory(configDir);
            File.WriteAllLines(legacyConfigFile, lines);
        }

        /// <summary>
        /// Reads the file named in ConfigFileLocation, or the default configuration when that
        /// setting is empty or its file is gone.
        /// </summary>
        private static void LoadStartConfig()
        {
            string file = NorvaLix.Properties.Settings.Default.ConfigFileLocation;
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                file = GetFilePath(defaultConfigName);
            }

            // The name is taken before reading, so a broken file is the one that the database
            // settings overwrite.
            currentConfigName = Path.GetFileNameWithoutExtension(file);
            currentConfig = ReadConfigFile(file);
        }

        private static IDO360_DBConfig ReadConfigFile(string file)
        {
            IDO360_DBConfig config = JsonConvert.DeserializeObject<IDO360_DBConfig>(File.ReadAllText(file));
            if (config == null)
            {
                throw new InvalidDataException("No configuration in " + file);
            }
            return config;
        }

        private static string GetFilePath(string configName)
        {
            return Path.Combine(configDir, configName + ".json");
        }

        private static string GetParamValue(IDO360_DBConfig config, ConfigParams param)
        {
            switch (param)
            {
                case ConfigParams.customerDBType: return ((int)config.customerDBConfig.dbType).ToString();
                case ConfigParams.customerServer: return config.customerDBConfig.server;
                case ConfigParams.customerPort: return config.customerDBConfig.port;
                case ConfigParams.customerEncrypt: return config.customerDBConfig.useEncrypt.ToString();
                case ConfigParams.customerUseWindowsAuth: return config.customerDBConfig.useWinAuth.ToString();
                case ConfigParams.customerUser: return config.customerDBConfig.user;
                case ConfigParams.customerPassword: return config.customerDBConfig.password;
                case ConfigParams.customerDB: return config.customerDBConfig.dbName;
                case ConfigParams.customerTable: return config.customerTable;
                case ConfigParams.systemUseCustomerConnection: return config.systemUseCustomerConnection.ToString();
                case ConfigParams.systemDBType: return ((int)config.systemDBConfig.dbType).ToString();
                case ConfigParams.systemServer: return config.systemDBConfig.server;
                case ConfigParams.systemPort: return config.systemDBConfig.port;
                case ConfigParams.systemEncrypt: return config.systemDBConfig.useEncrypt.ToString();
                case ConfigParams.systemUseWindowsAuth: return config.systemDBConfig.useWinAuth.ToString();
                case ConfigParams.systemUser: return config.systemDBConfig.user;
                case ConfigParams.systemPassword: return config.systemDBConfig.password;
                default: return "";
            }
        }
    }
}
