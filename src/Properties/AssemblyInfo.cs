using System.Reflection;

[assembly: AssemblyTitle("Start")]
[assembly: AssemblyDescription("http://www.example.com")]
[assembly: AssemblyCompany("گروه نرم افزاری")]
[assembly: AssemblyProduct("نرم افزار حسابداری")]
[assembly: AssemblyCopyright("Copyright © 2026")]
[assembly: AssemblyVersion("1.0.0.0")]
