// Stand-in for the report application server's native object factory (ObjectFactory.ObjectFactoryClass):
// makes the model object or client document that an element of the stand-in's XML format names.
using System;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.StandIn;
using AlraLios.ReportAppServer.XmlSerialize;

namespace AlraLios.ReportAppServer.ObjectFactory
{
    public class ObjectFactoryClass : ICRXmlObjectCreator
    {
        /// <summary>
        /// Hands the new object back as a GCHandle pointer, the managed form of the COM out pointer;
        /// the serializer that asked for it frees the handle.
        /// </summary>
        public void CreateObject(string pwzType, string pwzVersion, ref Guid riid, out IntPtr ppObject)
        {
            object o = pwzType == "ReportClientDocument"
                ? new AlraLios.ReportAppServer.ClientDoc.ReportClientDocumentClass()
                : Activator.CreateInstance(ModelXml.FindType(pwzType) ?? throw new ArgumentException("The object factory makes no " + pwzType));
            ppObject = GCHandle.ToIntPtr(GCHandle.Alloc(o));
        }
    }
}
