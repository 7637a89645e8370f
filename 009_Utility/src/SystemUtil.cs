/*
 * Static helpers for a Windows desktop application: restarting or launching processes, listing
 * serial ports, reading the IP and MAC address of the first IP-enabled adapter through WMI, naming
 * the OS version, checking connectivity through wininet, opening URLs in a browser, choosing a
 * data drive, and storing string values in the current user's registry. The methods are
 * independent and share no state. Most of them absorb failures rather than throw. The network
 * lookups return "unknown", the registry writers return an empty string on success or the
 * exception message, and the browser launchers fall back to other ways of starting a browser.
 * GetLocalDisks differs: it throws when no ready fixed drive exists.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;

namespace Utility {
    /// <summary>
    /// 常用工具
    /// </summary>
    public static class SystemUtil {
        /// <summary>
        /// 通过调用系统库检测本机的网络连接情况
        /// </summary>
        [DllImport("winInet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);

        /// <summary>
        /// Raw ANSI registry calls used only by GetSerialPortNames. Each returns a Win32 error
        /// code, where 0 means success.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegCloseKey", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int RegCloseKey(IntPtr hKey);

        [DllImport("advapi32.dll", EntryPoint = "RegOpenKeyA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int RegOpenKey(IntPtr hKey, string lpSubKey, ref IntPtr phkResult);

        /// <summary>
        /// Name and data are passed as VB-style by-ref strings, so the native call writes into the
        /// preallocated string buffers. The two size arguments are in-out: buffer capacity goes in,
        /// written length comes out.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegEnumValueA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int RegEnumValue(IntPtr hKey, int dwIndex, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, ref int lpcbValueName, IntPtr lpReserved, IntPtr lpType, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpData, ref int lpcbData);

        /// <summary>
        /// 重启软件
        /// </summary>
        public static void Restart(string param = null) {
            // The new instance gets the current executable, the application base directory and the
            // given arguments.
            Process p = new Process
            {
                StartInfo =
                {
                    FileName = Process.GetCurrentProcess().MainModule.FileName,   //启动程序路径
                    WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,     //启动目录
                    Arguments = param                                             //启动参数
                }
            };
            // Mono 下主模块是 mono 本身：入口程序集作为第一个参数
            if (Type.GetType("Mono.Runtime") != null)
            {
                // A null param concatenates as empty, leaving only the quoted assembly path and a
                // trailing space.
                p.StartInfo.Arguments = "\"" + System.Reflection.Assembly.GetEntryAssembly().Location + "\" " + param;
            }

            p.Start();
            // Kill ends this process right after the new one starts, without running form closing
            // handlers.
            Process.GetCurrentProcess().Kill();//关闭自己
        }

        /// <summary>
        /// Starts the given executable with its own folder as working directory and returns without
        /// waiting for it.
        /// </summary>
        public static void RunEXE(string currentPath_Run, string param) {
            Process p = new Process {
                StartInfo = {
                    FileName = currentPath_Run,   //启动程序路径
                    WorkingDirectory = System.IO.Path.GetDirectoryName(currentPath_Run),     //启动目录
                    Arguments = param                                             //启动参数
                }
            };
            p.Start();
        }

        /// <summary>
        /// 获取系统可用的串口
        /// </summary>
        public static string[] GetSerialPortNames() {

            // Use RegEnumValue to search the serial ports in the registry. 
            //If nothing is found returns empty string array.
            //Opens the registry key for the local machine

            string[] result = null;
            // Collects the data of each value under the SERIALCOMM key, which holds the port
            // names.
            List<string> RegArray = new List<string>();
            // The predefined key is a handle sign-extended to pointer width.
            IntPtr HKEY_LOCAL_MACHINE = new IntPtr(unchecked((int)0x80000002));
            const int ERROR_SUCCESS = 0;
            const int ERROR_NO_MORE_ITEMS = 259;

            // RegOpenKey replaces this handle only on success, and the finally block closes it
            // only in that case.
            IntPtr tmpKey = new IntPtr(-1);

            int rtn = RegOpenKey(HKEY_LOCAL_MACHINE, @"Hardware\DEVICEMAP\SERIALCOMM", ref tmpKey);


            // Any exception inside the enumeration is swallowed, keeping whatever ports were
            // collected so far.
            try {

                if (rtn == ERROR_SUCCESS) {
                    // The index starts at 0 and goes up by one per call. The loop exits only when
                    // the call returns ERROR_NO_MORE_ITEMS (259).
                    int i = 0;
                    // Both buffers are 255 spaces. The sizes passed in must match the buffer
                    // lengths, and they are reset after each call because RegEnumValue overwrites
                    // them with the lengths actually written.
                    int regKeySize = 255;
                    string tmpName = "".PadRight(regKeySize, ' ');
                    int valueSize = regKeySize;
                    int dataSize = regKeySize;
                    string tmpValue = "".PadRight(regKeySize, ' ');

                    //Loop until RegEnumValue returns an error
                    while (RegEnumValue(tmpKey, i, ref tmpName, ref valueSize, IntPtr.Zero, IntPtr.Zero, ref tmpValue, ref dataSize) != ERROR_NO_MORE_ITEMS) {

                        // The returned data size counts the terminating NUL. For example, data
                        // COM3 reports 5, the trailing NUL is dropped, and COM3 is added.
                        if (dataSize > 0) {
                            //trim the name
                            if (tmpValue[dataSize - 1] == ((char)0)) dataSize = dataSize - 1;
                            RegArray.Add(tmpValue.Substring(0, dataSize));
                        }
                        //Keep searching
                        i = i + 1;

                        //init the name
                        tmpName = "".PadRight(regKeySize, ' ');
                        valueSize = regKeySize;
                        dataSize = regKeySize;
                    }
                }
            }
            catch {

                //Some error occurred
            }
            finally {
                if (rtn == ERROR_SUCCESS) {
                    //Close the registry key
                    RegCloseKey(tmpKey);

                }
            }

            // Returns an empty array rather than null when no ports were found or the key could
            // not be opened.
            if (RegArray.Count == 0) {
                //No entries found. return a blank list
                result = new string[0];
            }
            else {
                //Some entries found. return the list
                result = RegArray.ToArray();
            }

            return result;

        }

        /// <summary>
        /// Prefers the framework's SerialPort.GetPortNames and reads the SERIALCOMM registry values
        /// directly only when it returns no ports. A key that cannot be opened is ignored and
        /// yields an empty list.
        /// </summary>
        public static List<string> GetComList() {
            List<string> comList = new List<string>();
            comList = SerialPort.GetPortNames().ToList();
            if (comList == null || comList.Count <= 0) {
                RegistryKey keyCom = null;
                try {
                    keyCom = Registry.LocalMachine.OpenSubKey("HARDWARE\\DEVICEMAP\\SERIALCOMM");
                }
                catch { }
                if (keyCom != null) {
                    String[] sSubKeys = keyCom.GetValueNames();

                    foreach (string sName in sSubKeys) {
                        // Each value's data is cast to string, so the list gets the port name
                        // rather than the value name.
                        string sValue = (string)keyCom.GetValue(sName);
                        comList.Add(sValue);
                    }
                }
            }
            return comList;
        }

        /// <summary>
        /// Returns the first address of the first adapter that WMI reports as IP-enabled, in
        /// enumeration order. It returns "unknown" when no adapter is enabled or the query throws.
        /// </summary>
        public static string GetLocalIp() {
            string localIP = null;
            try {
                //创建一个ManagementClass对象，并通过属性名Win32_NetworkAdapterConfiguration来指定查询对象为网络配置 
                ManagementClass MC = new ManagementClass("Win32_NetworkAdapterConfiguration");
                //通过ManagementClass对象的GetInstances()方法得到ManagementObjectCollection对象moc 
                foreach (ManagementObject MO in MC.GetInstances()) {
                    if (Convert.ToBoolean(MO["IPEnabled"])) {
                        // IPAddress is a string array, and only element 0 is taken.
                        localIP = ((string[])MO["IPAddress"])[0];
                        break;
                    }
                    MO.Dispose();
                }
                if (localIP == null) return "unknown";
                return localIP;
            }
            catch (Exception) {
                return "unknown";
            }
        }
        /// <summary>
        /// 获取Mac地址
        /// </summary>
        public static string GetMacLocal() {
            //创建一个ManagementClass对象，并通过属性名Win32_NetworkAdapterConfiguration来指定查询对象为网络配置 
            string strMac = null;
            // Uses the same adapter choice as GetLocalIp and returns its MAC address with colons
            // turned into hyphens, or "unknown".
            try {
                ManagementClass Mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                //通过ManagementClass对象的GetInstances()方法得到ManagementObjectCollection对象moc 
                foreach (ManagementObject Mo in Mc.GetInstances()) {
                    if (Convert.ToBoolean(Mo["IPEnabled"])) {
                        strMac = Mo["MacAddress"].ToString();
                        strMac = strMac.Replace(':', '-');
                        break;
                    }
                    Mo.Dispose();
                }
                if (strMac == null) return "unknown";
                return strMac;
            }
            catch (Exception) {
                return "unknown";
            }
        }

        /// <summary>
        /// Maps Environment.OSVersion to a Windows name. Example: an NT platform with version 6.1
        /// and service pack "Service Pack 1" gives "Windows 7 Service Pack 1". Unmatched versions
        /// return an empty string without the Windows prefix.
        /// </summary>
        public static string GetOSVersion() {
            OperatingSystem os = System.Environment.OSVersion;
            Version v = os.Version;
            String operatingSystem = "";
            // Win32Windows is the 9x family, told apart here by minor version.
            if(os.Platform == PlatformID.Win32Windows) {
                switch(v .Minor) {
                    case 0:
                        operatingSystem = "95";
                        break;
                    case 10:
                        if(v .Revision .ToString ()=="2222A")
                            operatingSystem = "98SE";
                        else
                        operatingSystem = "98";
                        break;
                    case 90:
                        operatingSystem = "Me";
                        break;
                    default:
                        break;
                }
            } else if (os.Platform ==PlatformID.Win32NT ){
                switch(v.Major ) {
                    case 3:
                        operatingSystem = "NT 3.51";
                        break;
                    case 4:
                        operatingSystem = "NT 4.0";
                        break;
                    case 5:
                        if(v .Minor ==0)
                            operatingSystem = "2000";
                        else
                            operatingSystem = "XP";
                        break;
                    // Within major version 6, minor 0, 1 and 2 name Vista, 7 and 8, and every
                    // higher minor is reported as 8.1.
                    case 6:
                        if(v.Minor == 0)
                            operatingSystem = "Vista";
                        else if(v.Minor == 1)
                            operatingSystem = "7";
                        else if(v.Minor == 2)
                            operatingSystem = "8";
                        else
                            operatingSystem = "8.1"; 
                        break;
                    case 10:
                        operatingSystem = "10";
                        break;
                    default:
                        break;
                }
            }
            // Only a recognised version gets the "Windows " prefix and the service pack suffix.
            if(operatingSystem != "") {
                operatingSystem = "Windows " + operatingSystem;
                if(os.ServicePack != "")
                    operatingSystem += " " + os.ServicePack;
            }
            return operatingSystem;
        }

        /// <summary>
        /// Reports the boolean result of the wininet call. The connection flags it fills in are
        /// discarded.
        /// </summary>
        public static bool ConnectedInternet {
            get {
                int dwFlag = 0;
                bool state = InternetGetConnectedState(ref dwFlag, 0);
                return state;
            }
        }

        /// <summary>
        /// Tries chrome.exe first, then the system default handler when Start returns null or
        /// throws.
        /// </summary>
        public static void OpenBrowserUrl(string url) {
            try {
                string installPath = "SOFTWARE\\Wow6432Node\\Google\\Chrome";
                // A pointer size of 4 selects the key path without Wow6432Node.
                if (IntPtr.Size == 4) {
                    //如果是32位操作系统
                    installPath = "SOFTWARE\\Google\\Chrome";
                }
                // Whether or not this key exists, both branches make the same chrome.exe launch
                // attempt.
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(installPath);
                if (rk != null) {
                    if ( Process.Start("chrome.exe", url) == null) {
                        OpenDefaultBrowserUrl(url);
                    }
                } else {
                    if (Process.Start("chrome.exe", url) == null) {
                        OpenDefaultBrowserUrl(url);
                    }
                }
            }
            catch {
                OpenDefaultBrowserUrl(url);
            }
        }

        /// <summary>
        /// Hands the URL to the shell with UseShellExecute, which opens it with the registered
        /// handler. Failures are only written to the console.
        /// </summary>
        private static void OpenDefaultBrowserUrl(string url) {
            try {
                // 使用系统默认浏览器打开链接
                Process.Start(new ProcessStartInfo() {
                    FileName = url,
                    UseShellExecute = true
                });
            }
            catch (Exception ex) {
                Console.WriteLine("打开网页时出现错误: " + ex.Message);
            }
        }

        /// <summary>
        /// Picks the first ready fixed drive other than C:\, in DriveInfo.GetDrives order. It falls
        /// back to C:\ only when C:\ is itself a ready fixed drive, and otherwise throws. Example:
        /// ready fixed C:\ and D:\ plus a removable E:\ give D:\.
        /// </summary>
        public static string GetLocalDisks() {
            string path = string.Empty;
            DriveInfo[] drivelist = DriveInfo.GetDrives();
            bool flag = false;
            foreach (DriveInfo drive in drivelist) {
                // The path == "" test keeps the first match instead of the last.
                if (drive.Name.ToUpper() != @"C:\" && drive.DriveType == DriveType.Fixed && drive.IsReady && path == "") {
                    path = drive.Name;
                }
                if (drive.Name.ToUpper() == @"C:\" && drive.DriveType == DriveType.Fixed && drive.IsReady) {
                    flag = true;
                }


            }
            if (string.IsNullOrEmpty(path)) {
                if (flag) {
                    path = @"C:\";
                }
                else {
                    throw new Exception("没有可以使用的磁盘");
                }
            }
            return path;
        }
        /// <summary>
        /// Starts Internet Explorer by name. If that throws, it tries the two standard install
        /// paths and starts the first one that exists, with no shell and no window. Any later error
        /// is ignored.
        /// </summary>
        public static void OpenIe(string url) {
            try {
                Process.Start("iexplore.exe", url);
            }
            catch (Exception) {
                try {
                    // 按已知安装路径查找IE浏览器的可执行文件
                    string[] exePaths = {
                        @"C:\Program Files\Internet Explorer\iexplore.exe",
                        @"C:\Program Files (x86)\Internet Explorer\iexplore.exe"
                    };
                    string exePath = exePaths.FirstOrDefault(File.Exists);
                    if (exePath != null) {
                        Process.Start(new ProcessStartInfo {
                            FileName = exePath,
                            Arguments = url,
                            UseShellExecute = false,
                            CreateNoWindow = true
                        });
                    }
                }
                catch (Exception) {
                }
            }

        }
        /// <summary>
        /// Stores a string value under HKCU\Software\&lt;current process name&gt;, creating the key
        /// if needed, so renaming the executable changes which key is used. Returns an empty string
        /// on success, otherwise the exception message, so callers test for "".
        /// </summary>
        public static string WriteToRegistry(string keyName, string keyValue) {
            try {
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\" + Process.GetCurrentProcess().ProcessName);
                if (rk == null)
                    throw new Exception("无法创建注册表子键");
                rk.SetValue(keyName, keyValue);
                rk.Close();
                return "";
            }
            catch (Exception ex) {
                return ex.Message;
            }
        }

        /// <summary>
        /// Reads from the same per-process key. It returns "" when the key is missing, and also
        /// when the value is missing, since ToString on the null result throws and the catch
        /// returns "".
        /// </summary>
        public static string ReadFromRegistry(string keyName) {
            try {
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\" + Process.GetCurrentProcess().ProcessName);
                if (rk == null) {
                    return "";
                }
                string result = rk.GetValue(keyName).ToString();
                rk.Close();
                return result;
            }
            catch (Exception) {
                return "";
            }
        }

        /// <summary>
        /// Opens the key writable. DeleteValue with false does not throw for a missing value, so
        /// only a missing key or a registry error produces a non-empty message.
        /// </summary>
        public static string DeleteFromRegistry(string keyName) {
            try {
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\" + Process.GetCurrentProcess().ProcessName, true);
                if (rk == null) {
                    throw new Exception("注册表子键不存在");
                }
                rk.DeleteValue(keyName, false);
                rk.Close();
                return "";
            }
            catch (Exception ex) {
                return ex.Message;
            }
        }
    }
}
