using System;
using System.Globalization;
using System.IO;
using AlraLios.FenraBex.Engine;
using AlraLios.Shared;

// Usage: ReportDocumentConsole [report.rptx] [Name=Value] [output file: .pdf .rtf .html .xml .txt .csv]
// (without arguments: the sample OrdersOver.rptx with Least=50)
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
        string report = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OrdersOver.rptx");
        // next is the position of the output argument: "a.rptx Least=50 out.pdf" gives 2, "a.rptx
        // out.pdf" gives 1.
        int next = args.Length > 1 && args[1].Contains("=") ? 2 : 1;
        // The sample parameter applies only when no arguments are given; a report path alone sets
        // no parameter.
        string parameter = next == 2 ? args[1] : args.Length == 0 ? "Least=50" : null;
        string output = args.Length > next ? args[next] : Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(report) + ".pdf");

        using (ReportDocument document = new ReportDocument())
        {
            document.Load(report);

            if (parameter != null)
            {
                int eq = parameter.IndexOf('=');
                // The split is at the first '=', so "A=b=c" gives name "A" and value "b=c".
                string name = parameter.Substring(0, eq), text = parameter.Substring(eq + 1);
                decimal number;
                // Invariant culture makes "1,000.5" the number 1000.5 on any machine; text that
                // does not parse is passed on as a string.
                object value = decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number) ? (object)number : text;
                document.SetParameterValue(name, value);
            }

            document.ExportToDisk(FormatOf(output), output);
            Console.WriteLine(parameter == null ? "{0} exported to {2}" : "{0} with {1} exported to {2}", document.Name, parameter, output);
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
            // Any other extension, .txt included, exports as plain text.
            default: return ExportFormatType.Text;
        }
    }
}
