/*
 * Gives callers a handle on the one MConfigEntity<T> that SignlethonWithParams keeps for each T,
 * in the same way the single-file manager does but for keyed entries. Add and Remove change Data
 * and the matching file together. Import, Export and Delete work on the whole directory.
 */
namespace ConfigurationTool.ConfigMultiple
{
	using System;
    using System.Collections.Generic;
    using System.IO;

    using SingletonTool;

    public sealed class MConfigurationManager<T> where T : class, new()
    {
        MConfigEntity<T> Config { get { return SignlethonWithParams<MConfigEntity<T>, MConfigParams>.Get(); } }
        public Dictionary<string, T> Data { get { return Config.Data; } set { Config.Data = value; } }

        /// <summary>
        /// The params take effect only when the entity is first created. Later calls reuse the
        /// existing entity.
        /// </summary>
        public MConfigurationManager(MConfigParams param)
        {
            if (!SignlethonWithParams<MConfigEntity<T>, MConfigParams>.ExistInstance)
            {
                SignlethonWithParams<MConfigEntity<T>, MConfigParams>.Create(param);
            }
        }

        public MConfigurationManager()
        {
            if (!SignlethonWithParams<MConfigEntity<T>, MConfigParams>.ExistInstance)
            {
                throw new Exception("Use ConfigurationManager(ConfigParams param) first");
            }
        }

        #region Methods
        public void Add(string key, T value)
        {
            // Dictionary.Add throws on a duplicate key before anything is written, so this method
            // never overwrites an existing entry.
            Data.Add(key, value);
            Config.Export(key);
        }

        public void Remove(string key)
        {
            // When the key is absent, both steps do nothing: Remove returns false and the file
            // check skips the delete.
            Data.Remove(key);
            var path = Config.Params.GetPathForFile(key);

            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        public void Import()
        {
            Config.ImportAll();
        }

        public void Export()
        {
            Config.ExportAll();
        }

        public void Delete()
        {
            // Deletes the directory and every file in it, but leaves Data in memory.
            var di = Config.Params.ConfigDirectoryInfo;
            if (di.Exists)
            {
                di.Delete(recursive: true);
            }
        }
        #endregion
    }
}
