/*
 * Gives names to the integer dispatch identifiers for a table from a base of 2000: its identifier,
 * name, fields and dimension at 2001 to 2004.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0391_0004 : int {
        
        DISPID_VLT_BASE = 2000,
        
        DISPID_VLT_TABLEID = 2001,
        
        DISPID_VLT_TABLENAME = 2002,
        
        DISPID_VLT_TABLEFIELDS = 2003,
        
        DISPID_VLT_TABLEDIM = 2004,
    }
}
