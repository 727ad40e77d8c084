using System;
using System.IO;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.ReportDefModel;

// Usage: ReportConsole [report.rptx] [output folder] [record selection formula]
class Program
{
    static int Main(string[] args)
    {
        try
        {
            return Run(args);
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e.Message);
            return 1;
        }
    }

    static int Run(string[] args)
    {
        // Open takes the path by reference as an object, so it is held as object rather than
        // string.
        object path = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Orders.rptx");
        string output = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "ReportConsole");
        string formula = args.Length > 2 ? args[2] : "{Orders.Amount} > 50";
        // Convert.ToString unwraps the object path; for "Orders.rptx" the outputs are named
        // "Orders-selected.rptx" and "Orders-selected.pdf".
        string name = Path.GetFileNameWithoutExtension(Convert.ToString(path)) + "-selected";
        Directory.CreateDirectory(output);

        ReportClientDocument doc = new ReportClientDocumentClass();
        doc.Open(ref path, 0);

        // Change the data definition: keep the records the formula selects (the sample's: the orders over 50).
        doc.DataDefController.RecordFilterController.SetFormulaText(formula);

        // The filter is set before the rowset is read, so the printed records and the totals below
        // are only those the formula selects.
        Rowset rowset = doc.RowsetController.GetRowset(new GroupPathClass(), null);
        foreach (ISCRField f in rowset.MetaData.DataFields) Console.Write(f.HeadingText.PadRight(18));
        Console.WriteLine();
        foreach (ISCRRecord record in rowset.Records)
        {
            foreach (object v in record) Console.Write(Convert.ToString(v).PadRight(18));
            Console.WriteLine();
        }
        // Built from an empty group path, the totaller node is the report itself, and its children
        // are the top-level groups.
        ISCRTotallerNode report = doc.RowsetController.GetTotallerNode(new GroupPathClass());
        foreach (ISCRTotallerNode group in report.Children)
        {
            Console.Write("{0}: {1} records", group.Name, group.RecordCount);
            foreach (ISCRParameterFieldDiscreteValue total in group.SummaryValues) Console.Write(", {0} {1}", total.Description, total.Value);
            Console.WriteLine();
        }
        // The report's own summaries (those without a group): its grand totals.
        foreach (ISCRParameterFieldDiscreteValue total in report.SummaryValues) Console.WriteLine("{0}: {1}", total.Description, total.Value);

        // SaveAs takes the folder by reference as an object, so the string is copied into an
        // object variable first.
        object folder = output;
        doc.SaveAs(name + ".rptx", ref folder, 0);
        // The export comes from the filtered document, so the PDF matches the saved copy.
        ByteArray pdf = doc.PrintOutputController.Export(CrReportExportFormatEnum.crReportExportFormatPDF, 0);
        File.WriteAllBytes(Path.Combine(output, name + ".pdf"), pdf.ByteArray);
        Console.WriteLine("Saved and exported to " + output);
        doc.Close();
        return 0;
    }
}
