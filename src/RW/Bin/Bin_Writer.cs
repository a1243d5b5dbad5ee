/*
 * Writes a T to a file or a stream with BinaryFormatter, choosing the target from the data
 * source's Type string. When T implements ICustomSerialazible, the object returned by its Export
 * is written in place of the entity. Bin_Reader later turns that object back into a T through
 * Import.
 */
namespace ConfigurationTool.RW.Bin
{
    using System;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.IO;

    using ConfigurationTool.CustomSerializer;

    using RW_Tool.DataSource.FileOrStream;
    using RW_Tool.Interface;

    public class Bin_Writer<T> : IWriter<T, DS_FileOrStream>
    {
        #region Implements: IWriter<T, DS_FileOrStream>
        public void Write(T entity, DS_FileOrStream ds)
        {
            switch (ds.Type)
            {
                case "File":
                    WriteFile(entity, ds.AsFile.FilePath);
                    break;
                case "Stream":
                    WriteStream(entity, ds.AsStream.Stream);
                    break;
                default:
                    throw new Exception();
            }
        }
        #endregion

        public void WriteFile(T entity, string file)
        {
            if (typeof(T).GetInterface("ICustomSerialazible") == null)
            {
                var s = new BinaryFormatter();
                // FileMode.Create overwrites an existing file from the start, so no bytes from a
                // longer earlier file remain.
                using (var fs = new FileStream(file, FileMode.Create))
                    s.Serialize(fs, entity);
            }
            else
            {
                // The cast passes a null entity through, and the call to Export then throws
                // NullReferenceException.
                var ser = (ICustomSerialazible)entity;
                var s = new BinaryFormatter();
                using (var fs = new FileStream(file, FileMode.Create))
                    s.Serialize(fs, ser.Export());
            }
        }

        public void WriteStream(T entity, Stream stream)
        {
            if (typeof(T).GetInterface("ICustomSerialazible") == null)
            {
                var s = new BinaryFormatter();
                // The stream stays open, because the caller owns it.
                s.Serialize(stream, entity);
            }
            else
            {
                var ser = (ICustomSerialazible)entity;
                var s = new BinaryFormatter();
                s.Serialize(stream, ser.Export());
            }
        }
    }
}
