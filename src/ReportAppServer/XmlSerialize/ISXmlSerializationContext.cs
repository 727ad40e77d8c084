using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.XmlSerialize
{
    /// <summary>
    /// The base serialization context that ISAXmlSerializationContext extends and ISPersistXml objects
    /// receive: the table of objects already written or read, by id.
    /// </summary>
    public interface ISXmlSerializationContext
    {
        void Reset();
        int GetObjectID([In, MarshalAs(UnmanagedType.IUnknown)] object pObject);
        object GetObject([In] int nID);
        void SetObject([In] int nID, [In, MarshalAs(UnmanagedType.IUnknown)] object pObject);
    }
}
