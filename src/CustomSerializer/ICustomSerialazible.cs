using System;

namespace ConfigurationTool.CustomSerializer
{
    public interface ICustomSerialazible
    {
        Type SerialazibleType { get; }
        object Export();
        void Import(object obj);
    }
}
