/*
 * Gives callers a light handle on the one ConfigEntity<T> that SignlethonWithParams keeps for each
 * T. The first manager for a T must be built with ConfigParams so that the entity gets created.
 * Later managers of the same T share that entity, and Data, Import, Export and Delete all act on
 * it.
 */
using SingletonTool;
using System;
using System.IO;

namespace ConfigurationTool.Config
{
    public sealed class ConfigurationManager<T> where T : class, new()
    {
        ConfigEntity<T> Config { get { return SignlethonWithParams<ConfigEntity<T>, ConfigParams>.Get(); } }
        public T Data { get { return Config.Data; } set { Config.Data = value; } }

        /// <summary>
        /// The params are used only when no instance exists yet. A later call with different params
        /// keeps the first settings.
        /// </summary>
        public ConfigurationManager(ConfigParams param)
        {
            if (!SignlethonWithParams<ConfigEntity<T>, ConfigParams>.ExistInstance)
            {
                SignlethonWithParams<ConfigEntity<T>, ConfigParams>.Create(param);
            }
        }

        public ConfigurationManager()
        {
            if (!SignlethonWithParams<ConfigEntity<T>, ConfigParams>.ExistInstance)
            {
                throw new Exception("Use ConfigurationManager(ConfigParams param) first");
            }
        }

        #region Methods
        public void Import()
        {
            Config.Import();
        }

        public void Export()
        {
            Config.Export();
        }

        public bool Exist()
        {
            return File.Exists(Config.Params.ConfigPath);
        }

        /// <summary>
        /// Only the file is removed. Data stays in memory, and a later Export writes the file
        /// again.
        /// </summary>
        public void Delete()
        {
            if (Exist())
            {
                File.Delete(Config.Params.ConfigPath);
            }
        }
        #endregion
    }
}
