// Stands in for CRPE, the native print engine's entry that the web designers start before a
// preview loads a report. The managed engine stand-in (stubs/ReportAppServer) needs no start, so
// there is nothing to do here.
namespace AlraLios.FenraBex.Engine
{
    internal static class CRPE
    {
        internal static void InitCrpe()
        {
        }
    }
}
