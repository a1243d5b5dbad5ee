/*
 * Keeps a set of T objects keyed by name, with one file per key in the directory given by
 * MConfigParams, and is created by the SignlethonWithParams singleton. SetParams first reads every
 * file already in the directory into Data, then rewrites the whole set. Each key therefore ends up
 * as the file that GetPathForFile names. Per-key reads and writes go through the serializer's
 * Reader and Writer, with a file data source built for each call.
 */
using System.Collections.Generic;
using System.IO;

using SingletonTool;
using ConfigurationTool.Serializer;

namespace ConfigurationTool.ConfigMultiple
{
    public class MConfigEntity<T> : ISignlethonWithParams<MConfigParams> where T : class, new()
    {
        public MConfigParams Params { get; private set; }
        ISerializer<T> Serializer;

        #region Implements: ISignlethonWithParams<MConfigParams>
        public void SetParams(MConfigParams param)
        {
            Params = param;

            switch (param.Format)
            {
                case EnumFormat.XML:
                    Serializer = new XMLSerializer<T>(Params.ConfigDirectoryPath);
                    break;
                case EnumFormat.Binary:
                    Serializer = new BinarySerializer<T>(Params.ConfigDirectoryPath);
                    break;
            }

            if (System.IO.Directory.Exists(Params.ConfigDirectoryPath))
            {
                ImportAll();
            }

            ExportAll();
        }
        #endregion

        public Dictionary<string, T> Data { get; set; } = new Dictionary<string, T>();

        #region Methods
        public void Export(string key)
        {
            // Throws KeyNotFoundException if the key is not in Data. The file name is the key plus
            // the format's extension.
            Serializer.Writer.Write(Data[key], new RW_Tool.DataSource.FileOrStream.DS_File()
            {
                FilePath = Params.GetPathForFile(key)
            });
        }

        public void ExportAll()
        {
            var di = Params.ConfigDirectoryInfo;

            // When RecreateDirectory is set, the directory is emptied before Data is written back.
            // Files on disk that no longer match a key are therefore removed.
            if (Params.RecreateDirectory && di.Exists)
            {
                di.Delete(recursive: true);
            }

            // DirectoryInfo caches Exists, so it must be refreshed after the delete; otherwise the
            // Create below would be skipped.
            di.Refresh();

            if (!di.Exists)
            {
                di.Create();
            }

            foreach (var node in Data)
            {
                Export(node.Key);
            }
        }

        public void Import(string path)
        {
            // The key is the file name without its extension, so C:\cfg\main.xml loads as main. A
            // later file with the same base name, such as main.bin, replaces that entry.
            Data[Path.GetFileNameWithoutExtension(Path.GetFileName(path))] = Serializer.Reader.Read(new RW_Tool.DataSource.FileOrStream.DS_File()
            {
                FilePath = path
            });
        }

        public void ImportAll()
        {
            var di = Params.ConfigDirectoryInfo;
            if (!di.Exists)
            {
                di.Create();
                return;
            }

            foreach (var node in di.GetFiles())
            {
                Import(node.FullName);
            }
        }
        #endregion
    }
}
