using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("HotelDesk")]
[assembly: AssemblyDescription("Πρόγραμμα υποδοχής για μικρά ξενοδοχεία: πελάτες, δωμάτια, κρατήσεις, έξοδα, αποδείξεις, πρακτορεία και αναφορές.")]
[assembly: AssemblyCompany("HotelDesk")]
[assembly: AssemblyProduct("HotelDesk")]
[assembly: AssemblyCopyright("Copyright © HotelDesk")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("HotelDesk.Tests")]
