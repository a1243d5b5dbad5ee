/*
 * Pairs Bin_Reader and Bin_Writer with one fixed data source, either a file path or a stream.
 * Callers can then read or write a T without naming the target each time.
 */
namespace ConfigurationTool.Serializer
{
    using RW_Tool;
    using RW_Tool.DataSource.FileOrStream;
    using RW_Tool.Interface;

    class BinarySerializer<T> : RWI<T, DS_FileOrStream>, ISerializer<T> where T : class, new()
    {
        public BinarySerializer(string file)
            : base(new DS_File() { FilePath = file })
        {
            Reader = new RW.Bin.Bin_Reader<T>();
            Writer = new RW.Bin.Bin_Writer<T>();
        }
        public BinarySerializer(System.IO.Stream stream)
            : base(new DS_Stream() { Stream = stream })
        {
            Reader = new RW.Bin.Bin_Reader<T>();
            Writer = new RW.Bin.Bin_Writer<T>();
        }

        /// <summary>
        /// Passes DataStorage to the binary reader.
        /// </summary>
        new public T Read()
        {
            return Reader.Read(DataStorage);
        }

        new public void Write(T entity)
        {
            Writer.Write(entity, DataStorage);
        }

        /// <summary>
        /// Exposing the reader lets callers target other files, as MConfigEntity does for each key.
        /// </summary>
        IReader<T, DS_FileOrStream> ISerializer<T>.Reader
        {
            get { return Reader; }
        }

        IWriter<T, DS_FileOrStream> ISerializer<T>.Writer
        {
            get { return Writer; }
        }
    }
}
