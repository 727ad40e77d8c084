using System.Resources;
using System.Reflection;
using System.Runtime.CompilerServices;
[assembly: AssemblyTitle("AlraLios.Enterprise.Desktop.Report")]
[assembly: System.Reflection.AssemblyDescription("The Assembly for AlraLios.Enterprise.Desktop.Report")]
[assembly: System.Reflection.AssemblyConfiguration("")]
[assembly: System.Reflection.AssemblyCompany("Example Software")]
[assembly: System.Reflection.AssemblyProduct("FenraBex for .NET Framework")]
[assembly: System.Reflection.AssemblyCopyright("©2007 Example Software")]
[assembly: System.Reflection.AssemblyTrademark("")]
[assembly: System.Reflection.AssemblyCulture("")]
[assembly: System.Reflection.AssemblyVersion("14.0.2000.0")]
