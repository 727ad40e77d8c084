using System;
using System.Globalization;
using System.IO;
using AlraLios.FenraBex.Engine;
using AlraLios.Shared;

// Usage: ReportDocumentConsole [report.rptx] [Name=Value] [output file: .pdf .rtf .html .xml .txt .csv]
class Program
{
    static int Main(string[] args)
    {
        string report = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OrdersOver.rptx");
        string parameter = args.Length > 1 ? args[1] : "Least=50";
        string output = args.Length > 2 ? args[2] : Path.Combine(Path.GetTempPath(), "OrdersOver.pdf");

        using (ReportDocument document = new ReportDocument())
        {
            document.Load(report);

            int eq = parameter.IndexOf('=');
            string name = parameter.Substring(0, eq), text = parameter.Substring(eq + 1);
            decimal number;
            object value = decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number) ? (object)number : text;
            document.SetParameterValue(name, value);

            document.ExportToDisk(FormatOf(output), output);
            Console.WriteLine("{0} with {1} exported to {2}", document.Name, parameter, output);
        }
        return 0;
    }

    static ExportFormatType FormatOf(string file)
    {
        switch (Path.GetExtension(file).ToLowerInvariant())
        {
            case ".pdf": return ExportFormatType.PortableDocFormat;
            case ".rtf": return ExportFormatType.RichText;
            case ".html": case ".htm": return ExportFormatType.HTML40;
            case ".xml": return ExportFormatType.Xml;
            case ".csv": return ExportFormatType.CharacterSeparatedValues;
            default: return ExportFormatType.Text;
        }
    }
}
