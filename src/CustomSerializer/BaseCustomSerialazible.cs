/*
 * Lets a class offer a typed Export/Import pair while the readers and writers see only the untyped
 * ICustomSerialazible.
 */
using System;

namespace ConfigurationTool.CustomSerializer
{
	public abstract class BaseCustomSerialazible<T> : ICustomSerialazible
    {
        #region Typed members
        public abstract T Export();
        public abstract void Import(T obj);
        public Type SerialazibleType
        {
            // The XML reader and writer build their serializer from this type.
            get { return typeof(T); }
        }
        #endregion

        #region Implements: ICustomSerialazible
        void ICustomSerialazible.Import(object obj)
        {
            // Passing an object of the wrong type fails here with InvalidCastException.
            Import((T)obj);
        }

        object ICustomSerialazible.Export()
        {
            return Export();
        }
        #endregion
	}
}
