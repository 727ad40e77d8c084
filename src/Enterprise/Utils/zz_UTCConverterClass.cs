/*
 * Declares a managed wrapper for a native COM class, identified by the GUID attribute, so that
 * managed code can call its date conversion. ClassInterface set to none means the runtime
 * generates no class interface, so callers reach the method through the implemented interfaces.
 */
namespace AlraLios.Enterprise.Utils {
    
    
    /// <summary>
    /// The zz_UTCConverterClass type encapsulates the ISUTCConverter interface of UTCConverter.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9FE504ED-1746-4738-8EDA-BA88FD5EEC89")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    public class zz_UTCConverterClass : ISUTCConverter, UTCConverterCoclass {
        
        /// <summary>
        /// Extern with InternalCall means this method has no managed body: the runtime forwards
        /// each call to the COM object and marshals its BSTR result back as a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string ConvertToUTC([System.Runtime.InteropServices.InAttribute()] System.DateTime DateTime, [System.Runtime.InteropServices.InAttribute()] CeTimeZone CurrentTimeZone);
    }
}

namespace AlraLios.Enterprise.Utils {
    /// <summary>Marker of the native converter class that the ComImport declaration stands for.</summary>
    public interface UTCConverterCoclass {}
}
