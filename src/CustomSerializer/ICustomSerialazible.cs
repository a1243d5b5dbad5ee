/*
 * The readers and writers look for this contract on T. When T has it, they store a substitute
 * object in place of T itself.
 */
using System;

namespace ConfigurationTool.CustomSerializer
{
    public interface ICustomSerialazible
    {
        /// <summary>
        /// Data type of the object Export returns and Import accepts.
        /// </summary>
        Type SerialazibleType { get; }
        object Export();
        void Import(object obj);
    }
}
