namespace AlraLios.Enterprise.Utils {

namespace Internal {

/// <summary>
/// The GUID must match the COM interface identifier, and the member order fixes the vtable slot.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("B4EDA54D-F87D-46DA-9163-A3F5D226DB42")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
public interface ISUTCConverter
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string ConvertToUTC([System.Runtime.InteropServices.InAttribute()] System.DateTime DateTime, [System.Runtime.InteropServices.InAttribute()] AlraLios.Enterprise.Internal.CeTimeZone CurrentTimeZone);
}

/// <summary>The coclass interface of the native converter (the wrapper's COM_CLASS type).</summary>
public interface UTCConverter : ISUTCConverter {}

/// <summary>
/// Coclass for the COM converter; the GUID must match the registered component or activation fails.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
[System.Runtime.InteropServices.GuidAttribute("A176E51A-385F-46D3-B46E-645CDB5DADB8")]
public class UTCConverterClass : ISUTCConverter, UTCConverter {
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    public virtual extern string ConvertToUTC([System.Runtime.InteropServices.InAttribute()] System.DateTime DateTime, [System.Runtime.InteropServices.InAttribute()] AlraLios.Enterprise.Internal.CeTimeZone CurrentTimeZone);
}

}

public partial class UTCConverter : System.MarshalByRefObject, System.IDisposable, ISUTCConverter
{
    private AlraLios.Enterprise.Utils.Internal.ISUTCConverter m_Impl;

    /// <summary>
    /// Creates the native converter; on this machine the stand-in in stubs/Enterprise.
    /// </summary>
    public UTCConverter()
    {
        m_Impl = new AlraLios.Stubs.Enterprise.UTCConverterStandIn();
    }
    
    internal ISUTCConverter Interface
    {
        get 
        {
            // Round-trips through IUnknown to get a second runtime callable wrapper for the same
            // COM object, typed as the wrapper's runtime class.
            System.IntPtr pUnknow = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
            object interfaceBack = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnknow, m_Impl.GetType()) : m_Impl);
            // GetIUnknownForObject added a reference; releasing it here keeps the count balanced
            // once the typed object holds its own.
            System.Runtime.InteropServices.Marshal.Release(pUnknow);
            // Wraps the re-fetched RCW in a new UTCConverter, so callers get the public
            // ISUTCConverter rather than the internal COM interface; the wrapper owns the new
            // reference.
            object classBack = new UTCConverter((AlraLios.Enterprise.Utils.Internal.ISUTCConverter) interfaceBack);
            ISUTCConverter back = (ISUTCConverter) classBack;
            return back;
        }
    }
    
    /// <summary>
    /// The .NET object that implement this interface in the COM server process
    /// </summary>
    public AlraLios.Enterprise.Utils.Internal.UTCConverter    COM_CLASS
    {
        get{return (AlraLios.Enterprise.Utils.Internal.UTCConverter) m_Impl;}
    }

    /// <summary>
    /// The COM object that implement this interface in the COM server process
    /// </summary>
    public AlraLios.Enterprise.Utils.Internal.ISUTCConverter COM_INTERFACE
    {
        get{return m_Impl;}
    }

    #region Constructors
    /// <summary>
    /// Create an UTCConverter from the specified .NET object
    /// </summary>
    /// <param name="impl">.NET object that implement the interface ISUTCConverter</param>
    internal UTCConverter(AlraLios.Enterprise.Utils.Internal.ISUTCConverter impl)
    {
        m_Impl = impl;
    }

    /// <summary>
    /// Create an UTCConverter from another one
    /// </summary>
    /// <param name="impl">Interface to copy</param>
    public UTCConverter (ISUTCConverter impl)
    {
        // Only accepts another UTCConverter; any other ISUTCConverter fails the cast. The copy
        // takes its own RCW reference, so disposing either leaves the other usable.
        AlraLios.Enterprise.Utils.Internal.ISUTCConverter source = ((UTCConverter)impl).COM_INTERFACE;
        if( source != null )
        {
            System.IntPtr pUnknow = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
            m_Impl = (AlraLios.Enterprise.Utils.Internal.ISUTCConverter) (System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnknow, source.GetType()) : source);
            System.Runtime.InteropServices.Marshal.Release(pUnknow);
        }
    }
    #endregion
        
    #region IDisposable Members

    /// <summary>
    /// Release the COM Object and calling the .NET GC
    /// </summary>
    ~UTCConverter()
    {
        // Runs on the finalizer thread; Dispose is guarded by the null check, so a prior explicit
        // Dispose makes this a no-op.
        Dispose();    // Cleanup
    }
    
    /// <summary>
    /// Release the COM Object
    /// </summary>
    public virtual void Dispose()
    {
        if( m_Impl != null )
        {
            // Decrements the RCW count; setting the field to null afterwards marks the wrapper
            // disposed and stops a second release.
            if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
            m_Impl = null;
        }
        System.GC.SuppressFinalize(this);    // this object does not need to be finalized
    }
    #endregion
    
    #region "Pass-through for method ConvertToUTC"
    /// <summary>
    /// Pass-through for method ConvertToUTC
    /// </summary>
    /// <param name="dateTime">[IN] Parameter</param>
    /// <param name="currentTimeZone">[IN] Parameter</param>
    /// <returns>Return value of method ConvertToUTC</returns>
    public string ConvertToUTC (System.DateTime dateTime, CeTimeZone currentTimeZone)
    {
        // A null field means Dispose has run; calls after that fail instead of reaching a released
        // COM object.
        if( m_Impl == null )
            throw new System.ObjectDisposedException(this.GetType().ToString());
        string retValue = m_Impl.ConvertToUTC(dateTime, (AlraLios.Enterprise.Internal.CeTimeZone)currentTimeZone);
        // Keeps the RCW reachable until the COM call returns, so the finalizer cannot release it
        // mid-call.
        System.GC.KeepAlive( m_Impl );
        return retValue;
    }
    #endregion


}

public interface ISUTCConverter
{
    string ConvertToUTC(System.DateTime dateTime, CeTimeZone currentTimeZone);
}

}
