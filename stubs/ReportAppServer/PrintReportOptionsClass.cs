// Stand-in for the print options coclass of 025's AlraLios.ReportAppServer.Controllers.PrintReportOptionsClass.cs,
// which stays out of the build (a ComImport coclass: new of it fails under Mono): the page ranges that a print
// of the report takes (PrintOutputController.PrintReport).
using System.Collections.Generic;

namespace AlraLios.ReportAppServer.Controllers
{
    public class PrintReportOptionsClass : ISCRPrintReportOptions, PrintReportOptions
    {
        readonly List<int[]> ranges = new List<int[]>();

        public virtual void reserved2() { }
        public virtual void reserved3() { }
        public virtual int GetPrinterPageRangeCount() => ranges.Count;
        public virtual void GetNthPrinterPageRange(int idx, out int rangeStart, out int rangeEnd) { rangeStart = ranges[idx][0]; rangeEnd = ranges[idx][1]; }
        public virtual void AddPrinterPageRange(int rangeStart, int rangeEnd) => ranges.Add(new[] { rangeStart, rangeEnd });
        public virtual void RemoveNthPrinterPageRange(int idx) => ranges.RemoveAt(idx);
        public virtual void RemoveAllPrinterPageRanges() => ranges.Clear();
    }
}
