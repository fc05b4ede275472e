namespace NorvaLix.src.Configuration
{
    /// <summary>
    /// One configuration file found in the configuration folder. configName is the file name
    /// without its extension and is what the login and the selector show; fileName is the full
    /// path.
    /// </summary>
    public class ConfigurationFile
    {
        public string configName;
        public string fileName;
        public IDO360_DBConfig config;

        public ConfigurationFile()
        {
            configName = "";
            fileName = "";
            config = null;
        }
    }
}
