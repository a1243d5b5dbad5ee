/*
 * Holds one configuration object of type T stored in a single file, created and set up by the
 * SignlethonWithParams singleton. SetParams picks an XML or binary serializer for ConfigPath,
 * loads the file if it exists, then writes Data back. As a result, after setup the file exists and
 * matches Data.
 */
namespace ConfigurationTool.Config
{
    using SingletonTool;

    using ConfigurationTool.Serializer;

    public class ConfigEntity<T> : ISignlethonWithParams<ConfigParams> where T : class, new()
    {
        public ConfigParams Params { get; private set; }
        ISerializer<T> Serializer;

        #region Implements: ISignlethonWithParams<ConfigParams>
        public void SetParams(ConfigParams param)
        {
            Params = param;

            switch (param.Format)
            {
                case EnumFormat.XML:
                    Serializer = new XMLSerializer<T>(Params.ConfigPath);
                    break;
                case EnumFormat.Binary:
                    Serializer = new BinarySerializer<T>(Params.ConfigPath);
                    break;
            }

            if (System.IO.File.Exists(Params.ConfigPath))
            {
                Import();
            }

            Export();
        }
        #endregion

        /// <summary>
        /// Data starts as a fresh T, so the Export at the end of SetParams has a default object to
        /// write when there is no file yet.
        /// </summary>
        public T Data { get; set; } = new T();

        #region Methods
        public void Import()
        {
            Data = Serializer.Read();
        }

        public void Export()
        {
            Serializer.Write(Data);
        }
        #endregion
    }
}
