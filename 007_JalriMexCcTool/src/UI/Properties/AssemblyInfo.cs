using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("JalriMex.CcTool")]
[assembly: AssemblyDescription("电子秤传秤与电子价签同步工具")]
// 产品版本为发布日期 yyyyMMdd：界面显示的版本号与升级检查都由它得出
[assembly: AssemblyProduct("20261214")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
