/*
 * Provides hidden sink objects that implement controller event interfaces and relay each incoming
 * event call to a delegate stored in a public field. Callers assign the delegate fields. When a
 * field is null, the matching callback returns without doing anything. Each sink also carries an
 * integer cookie field that starts at zero.
 */
namespace AlraLios.ReportAppServer.Controllers;

[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public sealed class _ISCRSubreportControllerEvents_SinkHelper : _ISCRSubreportControllerEvents {
    public int m_dwCookie;

    internal _ISCRSubreportControllerEvents_SinkHelper() => (m_dwCookie) = (0);
}

[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public sealed class _ISCRCustomFunctionControllerEvents_SinkHelper : _ISCRCustomFunctionControllerEvents {
    public _ISCRCustomFunctionControllerEvents_OnChangedEventHandler m_OnChangedDelegate;

    public _ISCRCustomFunctionControllerEvents_OnChangingEventHandler m_OnChangingDelegate;

    public int m_dwCookie;


    internal _ISCRCustomFunctionControllerEvents_SinkHelper()
    {
        (m_dwCookie) = (0);
        (m_OnChangedDelegate) = (null);
        (m_OnChangingDelegate) = (null);
    }

    public void OnChanged(int A_1, int A_2, object A_3)
    {
        if ((m_OnChangedDelegate) != (null))
        {
            m_OnChangedDelegate(A_1, A_2, A_3);
            return;
        }
    }

    /// <summary>
    /// The handler receives the two ref arguments as out parameters, so it must assign both and
    /// cannot read the incoming values; whatever it assigns is what the caller sees.
    /// </summary>
    public void OnChanging(int A_1, int A_2, object A_3, ref int A_4, ref object A_5)
    {
        if ((m_OnChangingDelegate) != (null))
        {
            m_OnChangingDelegate(A_1, A_2, A_3, out A_4, out A_5);
            return;
        }
    }

}

[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public sealed class _ISCRPrintOutputControllerEvents_SinkHelper : _ISCRPrintOutputControllerEvents
{
    public _ISCRPrintOutputControllerEvents_OnChangedEventHandler m_OnChangedDelegate;

    public _ISCRPrintOutputControllerEvents_OnChangingEventHandler m_OnChangingDelegate;

    public int m_dwCookie;

    internal _ISCRPrintOutputControllerEvents_SinkHelper()
    {
        (m_dwCookie) = (0);
        m_OnChangedDelegate = null;
        m_OnChangingDelegate = null;
    }

    public void OnChanged(object A_1)
    {
        if ((m_OnChangedDelegate) != null)
        {
            m_OnChangedDelegate(A_1);
            return;
        }
    }

    /// <summary>
    /// This forwards the same way as the custom-function OnChanging. With no handler set, the two
    /// ref arguments keep the values the caller passed in.
    /// </summary>
    public void OnChanging(object A_1, ref int A_2, ref object A_3)
    {
        if ((m_OnChangingDelegate) != null)
        {
            m_OnChangingDelegate(A_1, out A_2, out A_3);
            return;
        }
    }
}
