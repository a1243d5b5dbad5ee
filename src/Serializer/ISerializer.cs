/*
 * Common surface over the XML and binary serializers. Read and Write use the serializer's own data
 * source, while Reader and Writer accept any file or stream.
 */
namespace ConfigurationTool.Serializer
{
    using RW_Tool;
    using RW_Tool.DataSource.FileOrStream;
    using RW_Tool.Interface;

    public interface ISerializer<T>
    {
        IReader<T, DS_FileOrStream> Reader { get; }
        IWriter<T, DS_FileOrStream> Writer { get; }
        T Read();
        void Write(T entity);
    }
}
