/*
 * Reads a T from a file or a stream with XmlSerializer, choosing the path from the data source's
 * Type string. For a T that implements ICustomSerialazible, the XML holds the object its Export
 * produced. The serializer is then built for SerialazibleType, and the result is handed to a fresh
 * T's Import.
 */
namespace ConfigurationTool.RW.XML
{
    using System;
    using System.Xml.Serialization;
    using System.IO;

    using ConfigurationTool.CustomSerializer;

    using RW_Tool.DataSource.FileOrStream;
    using RW_Tool.Interface;

    public class XML_Reader<T> : IReader<T, DS_FileOrStream> where T : class, new()
    {
        #region Implements: IReader<T, DS_FileOrStream>
        public T Read(DS_FileOrStream ds)
        {
            switch (ds.Type)
            {
                case "File":
                    return ReadFile(ds.AsFile.FilePath);
                case "Stream":
                    return ReadStream(ds.AsStream.Stream);
                default:
                    throw new Exception();
            }
        }
        #endregion

        public T ReadFile(string file)
        {
            if (typeof(T).GetInterface("ICustomSerialazible") == null)
            {
                var s = new XmlSerializer(typeof(T));
                // FileMode.Open throws when the file is missing. The using block closes the file
                // even if the XML is malformed and Deserialize throws.
                using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                    return (T)s.Deserialize(fs);
            }
            else
            {
                // The new T is created first for two reasons. It supplies SerialazibleType, which
                // XmlSerializer needs because the stored object is not a T, and it receives the
                // Import.
                var ser = (ICustomSerialazible)new T();
                var s = new XmlSerializer(ser.SerialazibleType);
                using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                    ser.Import(s.Deserialize(fs));
                return (T)ser;
            }
        }

        public T ReadStream(Stream stream)
        {
            if (typeof(T).GetInterface("ICustomSerialazible") == null)
            {
                var s = new XmlSerializer(typeof(T));
                // The stream is not closed here, because the caller owns it.
                return (T)s.Deserialize(stream);
            }
            else
            {
                var ser = (ICustomSerialazible)new T();
                var s = new XmlSerializer(ser.SerialazibleType);
                ser.Import(s.Deserialize(stream));
                return (T)ser;
            }
        }
    }
}
