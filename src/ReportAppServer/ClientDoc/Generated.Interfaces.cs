// The COM declarations that this part's type-library import names but lacks: coclass interfaces
// (one per XClass), event interfaces with their _Event interfaces and handler delegates (as the
// SinkHelpers call them), and default interfaces (as their classes implement them).
namespace AlraLios.ReportAppServer.ClientDoc
{

    /// <summary>
    /// Callback interface for a client document's lifecycle and property notifications. Every
    /// method except the last two receives the ClientDocument the notification concerns.
    /// </summary>
    public interface _ISCDClientDocumentEvents
    {
        /// <summary>
        /// A_2 is passed by reference, so whatever the handler stores in it is what the raiser
        /// reads after the call returns. PreSaving has the same shape.
        /// </summary>
        void PreClosing(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1,ref System.Boolean A_2);
        void OnClosing(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1);
        void OnClosed(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1);
        void PreSaving(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1,ref System.Boolean A_2);
        void OnSaving(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1);
        void OnSaved(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1);
        /// <summary>
        /// The two property notifications carry an Int32 and a String rather than the document.
        /// They share one signature, so a single handler method can serve both.
        /// </summary>
        void OnPropertyChanging(System.Int32 A_1,System.String A_2);
        void OnPropertyChanged(System.Int32 A_1,System.String A_2);
    }
    /// <summary>
    /// Empty marker that ClientDocument, AnalysisClientDocument, CubeViewClientDocument and
    /// ReportClientDocument inherit beside their document interface.
    /// </summary>
    public interface _ISCDClientDocumentEvents_Event { }
    /// <summary>
    /// Each handler delegate copies the parameter list of the same-named method of
    /// _ISCDClientDocumentEvents, so a method written for one fits the other.
    /// </summary>
    public delegate void _ISCDClientDocumentEvents_OnClosingEventHandler(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1);
    public delegate void _ISCDClientDocumentEvents_OnClosedEventHandler(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1);
    public delegate void _ISCDClientDocumentEvents_OnSavingEventHandler(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1);
    public delegate void _ISCDClientDocumentEvents_OnSavedEventHandler(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1);
    public delegate void _ISCDClientDocumentEvents_OnPropertyChangingEventHandler(System.Int32 A_1, System.String A_2);
    public delegate void _ISCDClientDocumentEvents_OnPropertyChangedEventHandler(System.Int32 A_1, System.String A_2);
    /// <summary>
    /// Adds nothing to its default interface. The global:: prefix makes the name resolve from the
    /// root namespace, not relative to this one.
    /// </summary>
    public interface AdvancedReportSource : global::AlraLios.ReportAppServer.Controllers.ISCRAdvancedReportSource { }
    public interface AnalysisClientDocument : global::AlraLios.ReportAppServer.ClientDoc.ISCDAnalysisClientDocument, AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_Event { }
}

namespace AlraLios.ReportAppServer.ClientDoc
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Every client document coclass interface pairs one document interface with the shared event
    /// marker, so all of them expose the same events.
    /// </summary>
    public interface ClientDocument : ISCDClientDocument, _ISCDClientDocumentEvents_Event { }
    public interface CubeViewClientDocument : ISCDCubeViewClientDocument, _ISCDClientDocumentEvents_Event { }
    public interface ErrorReporter : ISCDErrorReporter { }
}

namespace AlraLios.ReportAppServer.ClientDoc
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.CommLayer;
    using AlraLios.ReportAppServer.CommonControls;
    using AlraLios.ReportAppServer.CommonObjectModel;
    using AlraLios.ReportAppServer.Controllers;

    /// <summary>
    /// The factory and session coclass interfaces each restate one default interface and carry no
    /// event marker.
    /// </summary>
    public interface ReportAppFactory : ISReportAppFactory { }
    public interface ReportAppSession : ISReportAppSession { }
}
