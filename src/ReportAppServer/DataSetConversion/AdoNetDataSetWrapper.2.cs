/*
 * Wraps an object meant to be a System.Data.DataSet and exposes it to COM, either as the object
 * itself or as XML text that carries its schema. Reading Xml serializes the held DataSet, and
 * writing Xml replaces it with a new one parsed from the string. Clone and CopyTo either share the
 * same reference or hand over a separate DataSet.Copy. Equals compares the held objects with
 * Object.Equals.
 */
namespace AlraLios.ReportAppServer.DataSetConversion
{
    using System;  
    using System.Data;
    using System.IO;
    using System.Xml.Serialization;
    using System.Runtime.InteropServices; //guid
 
    using AlraLios.ReportAppServer.DataDefModel;
    
    [Guid("C00A0B26-906A-4C4B-820C-C142E6E8B0D8")]
    [ComVisible(true)]
     public class AdoNetDataSetWrapper : ISCRAdoNetDataSetWrapper 
    {
        /// <summary>
        /// Any object can be stored here, but Xml, Clone and CopyTo cast it to DataSet, so a value
        /// of another type throws InvalidCastException in those members.
        /// </summary>
        private Object m_DataSet = null; 
        
        public AdoNetDataSetWrapper() {}  
        
        public virtual String ClassName 
        { 
            get { return GetType().FullName; }
        }
        
        public virtual Object DotNetDataSet 
        {
            get{ return m_DataSet; }
            set { m_DataSet = value; } 
        }
        
        public virtual String  Xml 
        { 
            get 
            { 
                // With nothing held, the XML is null rather than an empty document.
                if (m_DataSet == null)
                {
                    return null;
                }
                StringWriter sw = new StringWriter();   
                string ds = null;        
                try 
                {           
                    DataSet innerDs = (DataSet)m_DataSet;
                    // WriteSchema embeds the table and column definitions, so the setter can
                    // rebuild typed columns rather than only the data.
                    innerDs.WriteXml(sw,XmlWriteMode.WriteSchema);  
                    ds = sw.ToString();
                }
                finally
                {
                    sw.Close();
                }
                return ds;
            } 
                                          
            set 
            {    
                StringReader sr = new StringReader(value); 
                try 
                {
                    // The new DataSet replaces the old one before parsing, so if ReadXml throws,
                    // the previous DataSet is already gone.
                    m_DataSet = new DataSet();
                    DataSet newDs = (DataSet)m_DataSet;  
                    newDs.ReadXml(sr); 
                }
                finally
                {        
                    sr.Close();   
                }
            }   
        }
        
        public virtual ISCRAdoNetDataSetWrapper Clone(bool DeepClone) 
        {
            AdoNetDataSetWrapper copy = new AdoNetDataSetWrapper();
             
            // A deep clone gets its own DataSet.Copy, so later edits to either DataSet don't reach
            // the other; a shallow clone shares the same instance.
            if (DeepClone == true)  
            {  
                if (m_DataSet == null)
                {
                    copy.DotNetDataSet = null;
                }
                else
                {  
                    DataSet ds = (DataSet)m_DataSet;
                    copy.DotNetDataSet = ds.Copy();
                }
            }
            else
            {
                copy.DotNetDataSet = DotNetDataSet;  
            } 
            return copy;
        }
        /// <summary>
        /// Uses the same deep and shallow rules as Clone, but writes into a wrapper the caller
        /// supplies.
        /// </summary>
        public virtual void CopyTo(ISCRAdoNetDataSetWrapper copy, bool DeepCopy) 
        {
            if (DeepCopy == true)
            {  
                if (m_DataSet == null) 
                {
                    copy.DotNetDataSet = null;
                }
                else
                {            
                    DataSet ds = (DataSet)m_DataSet;
                    copy.DotNetDataSet = ds.Copy();
                }  
            }
            else
            {
                copy.DotNetDataSet = DotNetDataSet;     
            }    
        }
        public virtual bool Equals(ISCRAdoNetDataSetWrapper other)
        {
            // Compares the DataSet held by the other wrapper against the held DataSet.
            return (other != null && Object.Equals(other.DotNetDataSet, m_DataSet));   
        }
    } 
}
