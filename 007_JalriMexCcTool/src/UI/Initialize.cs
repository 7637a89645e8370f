/*
 * Runs program start-up in order. First it deals with other running copies, then shows the update
 * form modally unless PUtil.TYPE is DLL. It starts extracting the SQLite archives in the
 * background and finally runs the main form's message loop. A start without arguments that finds a
 * copy from the same executable path brings that copy's window forward and returns; other matching
 * processes met before that are killed.
 */
using System;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.UI.Properties;
using JalriMex.CcTool.Utility;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
	public class Initialize
	{

		public void Init(string[] args)
		{
			Process current = Process.GetCurrentProcess();
			foreach (Process process in Process.GetProcessesByName(current.ProcessName).Where(IsSameProgram))
			{
				if (process.Id != current.Id)
				{
					if (args.Length == 0 && current.MainModule.FileName == process.MainModule.FileName)
					{
						WINAPI.ShowWindowAsync(process.MainWindowHandle, WINAPI.SW_SHOWNORMAL);
						WINAPI.SetForegroundWindow(process.MainWindowHandle);
						return;
					}
					// Reached for a start with arguments, or for a copy from a different path.
					process?.Kill();
				}
			}
			if (PUtil.TYPE != PTYPE.DLL)
			{
				using (FrmUpdate frmUpdate = AutoFac.Resolve<FrmUpdate>())
				{
					frmUpdate.ShowDialog();
				}
			}
			// Not awaited, so extraction runs alongside Application.Run.
			Task.Run(delegate
			{
				string sqliteZip = DirUtil.DllDir + "sqlite.zip";
				FileUtil.WriteByteToFile(Resources.SQLite, sqliteZip);
				string sqliteZip2 = DirUtil.DllDir + "sqlite2.zip";
				FileUtil.WriteByteToFile(Resources.sqlite2, sqliteZip2);
				SQLiteVerLoad.DeComp(sqliteZip, sqliteZip2);
			});
			Application.Run(AutoFac.Resolve<FrmMain>());
		}

		/// <summary>
		/// Under Mono every managed program runs as the process "mono", so a process only counts
		/// as this program when its command line names this program's file.
		/// </summary>
		private static bool IsSameProgram(Process process)
		{
			// Outside Mono, matching the process name alone is enough.
			if (Type.GetType("Mono.Runtime") == null) return true;
			try
			{
				string cmdline = File.ReadAllText("/proc/" + process.Id + "/cmdline");
				return cmdline.Contains(Path.GetFileName(Assembly.GetEntryAssembly().Location));
			}
			catch
			{
				// Processes whose command line cannot be read are treated as another program and
				// left running.
				return false;
			}
		}
	}
}
