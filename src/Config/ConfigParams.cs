/*
 * Describes where the single config file lives and how it is encoded.
 */
namespace ConfigurationTool.Config
{
    using System.IO;
    using System.Windows.Forms;

    public class ConfigParams
    {
        public string ConfigFile { get; set; }
        public EnumFormat Format { get; set; }
        /// <summary>
        /// With the prefix on, a StartupPath of C:\App and a ConfigFile of settings.xml give
        /// C:\App\settings.xml. A rooted ConfigFile is returned unchanged by Path.Combine.
        /// </summary>
        public string ConfigPath { get { return UseApplicationPathPrefix ? Path.Combine(Application.StartupPath, ConfigFile) : ConfigFile; } }
        public bool UseApplicationPathPrefix { get; set; } = true;
    }
}
