/*
 * COM dispatch identifiers for a table entry: its id, name, fields and dimensions. They are
 * numbered from 2000, which keeps them apart from the field range at 1000 and the link range at
 * 3000.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0373_0004 {
        
        DISPID_VLT_BASE = 2000,
        
        DISPID_VLT_TABLEID = 2001,
        
        DISPID_VLT_TABLENAME = 2002,
        
        DISPID_VLT_TABLEFIELDS = 2003,
        
        DISPID_VLT_TABLEDIM = 2004,
    }
}
