using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("DalraRo Management System")]
[assembly: AssemblyDescription("Manages one DalraRo tracking unit over its USB serial port")]
[assembly: AssemblyCompany("Keelworks")]
[assembly: AssemblyProduct("PDMS")]
[assembly: AssemblyCopyright("Copyright © Keelworks")]
[assembly: ComVisible(false)]
[assembly: InternalsVisibleTo("PDMS.Tests")]
[assembly: AssemblyVersion("2.6.0.0")]
[assembly: AssemblyFileVersion("2.6.0.0")]
