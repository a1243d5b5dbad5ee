/*
 * Describes the directory that holds one file per key and how those files are encoded.
 */
namespace ConfigurationTool.ConfigMultiple
{
	using System.IO;
	using System.Windows.Forms;

	public class MConfigParams
    {
        public string ConfigDirectory { get; set; }
        public EnumFormat Format { get; set; }
        public bool UseApplicationPathPrefix { get; set; } = true;
        public bool RecreateDirectory { get; set; } = true;

        public string ConfigDirectoryPath { get { return UseApplicationPathPrefix ? Path.Combine(Application.StartupPath, ConfigDirectory) : ConfigDirectory; } }
        public DirectoryInfo ConfigDirectoryInfo { get { return new DirectoryInfo(ConfigDirectoryPath); } }

        public string GetPathForFile(string key)
        {
            // For example, key main in XML format gives <directory>\main.xml. Any format other
            // than XML gets .bin.
            return Path.Combine(ConfigDirectoryPath, key + (Format == EnumFormat.XML ? ".xml" : ".bin"));
        }
    }
}
