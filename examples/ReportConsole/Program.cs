using System;
using System.IO;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.ReportDefModel;

// Usage: ReportConsole [report.rptx] [output folder]
class Program
{
    static int Main(string[] args)
    {
        object path = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Orders.rptx");
        string output = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "ReportConsole");
        Directory.CreateDirectory(output);

        ReportClientDocument doc = new ReportClientDocumentClass();
        doc.Open(ref path, 0);

        // Change the data definition: keep the orders over 50.
        doc.DataDefController.RecordFilterController.SetFormulaText("{Orders.Amount} > 50");

        Rowset rowset = doc.RowsetController.GetRowset(new GroupPathClass(), null);
        foreach (ISCRField f in rowset.MetaData.DataFields) Console.Write(f.HeadingText.PadRight(18));
        Console.WriteLine();
        foreach (ISCRRecord record in rowset.Records)
        {
            foreach (object v in record) Console.Write(Convert.ToString(v).PadRight(18));
            Console.WriteLine();
        }
        foreach (ISCRTotallerNode country in doc.RowsetController.GetTotallerNode(new GroupPathClass()).Children)
            Console.WriteLine("{0}: {1} orders, total {2}", country.Name, country.RecordCount, ((ISCRParameterFieldDiscreteValue)country.SummaryValues[0]).Value);

        object folder = output;
        doc.SaveAs("Orders-over-50.rptx", ref folder, 0);
        ByteArray pdf = doc.PrintOutputController.Export(CrReportExportFormatEnum.crReportExportFormatPDF, 0);
        File.WriteAllBytes(Path.Combine(output, "Orders-over-50.pdf"), pdf.ByteArray);
        Console.WriteLine("Saved and exported to " + output);
        doc.Close();
        return 0;
    }
}
