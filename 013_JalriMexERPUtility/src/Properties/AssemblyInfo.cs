using System.Reflection;
using System.Runtime.InteropServices;

// 产品版本戳（yyyyMMdd），VersionUtil 由此得出 winversion 与 upversion
[assembly: AssemblyTitle("JalriMex.ERP.Utility")]
[assembly: AssemblyProduct("20240601")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: ComVisible(false)]
