// Stand-in for the report application server process: the data sources it knows (the rows of the
// report documents opened or handed a DataSet in this process), by report name.
using System;
using System.Collections.Generic;
using System.IO;
using AlraLios.ReportAppServer.ClientDoc;

namespace AlraLios.ReportAppServer.StandIn
{
    public static partial class StandInServer
    {
        static readonly Dictionary<string, System.Data.DataSet> sources = new Dictionary<string, System.Data.DataSet>(StringComparer.OrdinalIgnoreCase);

        internal static void Register(ReportClientDocumentClass doc)
        {
            var name = doc.DataFile ?? (doc.FilePath != null ? Path.GetFileNameWithoutExtension(doc.FilePath) : doc.Data.DataSetName);
            lock (sources) sources[name] = doc.Data;
        }

        public static IEnumerable<string> SourceNames()
        {
            lock (sources) return new List<string>(sources.Keys);
        }

        public static System.Data.DataSet Source(string name)
        {
            lock (sources) return sources.TryGetValue(name, out var ds) ? ds : null;
        }
    }
}
