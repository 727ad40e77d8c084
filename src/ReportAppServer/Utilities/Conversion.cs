/*
 * Converts a report client document to an XML string and back through an XmlSerializerClass
 * instance. Each method creates its own serializer and releases it in a finally block, so no state
 * is shared between calls. Both methods set AutoClose to false on the document they handle.
 */
using System;
using AlraLios.ReportAppServer.ClientDoc ;

using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.Controllers ;
using AlraLios.ReportAppServer.DataDefModel ;


namespace AlraLios.ReportAppServer.Utilities 
{
  /// <summary>
  /// Conversion from a report client document to an XML string and viceversa
  /// </summary>
  public class Conversion
  {
    /// <summary>
    /// Casts the document to ISPersistXml and saves it with SaveObjectToString; because every
    /// exception is caught and discarded, the caller gets null when the cast or the save fails.
    /// </summary>
    public string ToString(ISCDReportClientDocument m_rptClientDoc)
    {
      // This is set on the caller's own document and stays false after the method returns.
      m_rptClientDoc.AutoClose=false;
      string sString=null;
      AlraLios.ReportAppServer.XmlSerialize.XmlSerializerClass objXmlSerializerClass = new AlraLios.ReportAppServer.XmlSerialize.XmlSerializerClass();
      try
      {
        AlraLios.ReportAppServer.XmlSerialize.ISPersistXml iclassToSerialize=(AlraLios.ReportAppServer.XmlSerialize.ISPersistXml) m_rptClientDoc;
        sString=objXmlSerializerClass.SaveObjectToString(iclassToSerialize);
      }
      catch
      {
      }
      finally 
      {
				   if (objXmlSerializerClass!=null)
				   {
           // ReleaseComObject only applies to a COM wrapper, so the check skips a plain managed
           // object.
           if (Marshal.IsComObject(objXmlSerializerClass)) Marshal.ReleaseComObject(objXmlSerializerClass);

					   objXmlSerializerClass=null;
				   }
      }
      return(sString);
    }      
    /// <summary>
    /// Convert an XML string to a report client document.
    /// </summary>
    /// <param name="sObject">XML string to convert</param>
    /// <returns>Report Client document.</returns>
    public ISCDReportClientDocument ToReportClientDocument(string sObject)
    {
      AlraLios.ReportAppServer.XmlSerialize.XmlSerializerClass objXmlSerializerClass = new AlraLios.ReportAppServer.XmlSerialize.XmlSerializerClass();
      // The serializer is given an ObjectFactoryClass as its object creator before
      // CreateObjectFromString runs.
      objXmlSerializerClass.ObjectCreater=(AlraLios.ReportAppServer.XmlSerialize.ICRXmlObjectCreator)
                             new AlraLios.ReportAppServer.ObjectFactory.ObjectFactoryClass();
      ISCDReportClientDocument docdefRuntime =  null;
      try
      {
        AlraLios.ReportAppServer.XmlSerialize.ISPersistXml rptClientDocument=objXmlSerializerClass.CreateObjectFromString(sObject);
        // A COM result is wrapped as ReportClientDocumentClass so it can be cast to the document
        // interface; a managed result is cast directly.
        docdefRuntime = (ISCDReportClientDocument) (Marshal.IsComObject(rptClientDocument) ? Marshal.CreateWrapperOfType(rptClientDocument,typeof(ReportClientDocumentClass)) : rptClientDocument);
        docdefRuntime.AutoClose=false;
      }
      catch 
      {
        // The exception goes to the caller, and the finally block still releases the serializer.
        throw;
      }
      finally 
      {
				   if (objXmlSerializerClass!=null)
				   {
          if (Marshal.IsComObject(objXmlSerializerClass)) Marshal.ReleaseComObject(objXmlSerializerClass);

					   objXmlSerializerClass=null;
				   }
      }
      return(docdefRuntime);
    }
  }
}
