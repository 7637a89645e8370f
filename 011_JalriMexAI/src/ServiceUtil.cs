/*
 * Wraps one Windows service, fixed by name at construction. A ServiceController starts, stops and
 * restarts it, and the Start value under the service's HKLM registry key is read or written. Every
 * method reports problems as false or 0 instead of throwing, so callers can't tell a failure from
 * a no-op.
 */
using System;
using System.ServiceProcess;
using Microsoft.Win32;

namespace JalriMex.AI
{
    public class ServiceUtil
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        private string ServiceName;
        /// <summary>
        /// 服务控制器属性
        /// </summary>
        private ServiceController sc;

        /// <summary>
        /// 参数是服务名
        /// </summary>
        /// <param name="ServiceName">服务名</param>
        public ServiceUtil(string ServiceName)
        {
            this.ServiceName = ServiceName;
            // The name is not checked here. A missing service shows up later as an exception,
            // which each method catches.
            sc = new ServiceController(ServiceName);
        }

        /// <summary>
        /// 启动服务
        /// </summary>
        /// <returns></returns>
        public bool StartService()
        {
            try
            {
                // Start only sends the request; this method does not wait for the Running state.
                if (sc.Status != ServiceControllerStatus.Running)
                {
                    sc.Start();
                }
                else
                {
                    // False here means the service was already running, not that something failed.
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        /// <returns></returns>
        public bool StopService()
        {
            try
            {
                if (sc.Status != ServiceControllerStatus.Stopped)
                {
                    sc.Stop();
                }
                else
                {
                    // False here means the service was already stopped. RestartService then gives
                    // up without starting it.
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 重启服务
        /// </summary>
        /// <returns></returns>
        public bool RestartService()
        {

            // Stop returns without waiting for the Stopped state, so wait for it here (at most 20 s)
            // before the following Start is requested.
            if (StopService())
            {
                try
                {
                    // If Stopped isn't reached within 20 seconds, WaitForStatus throws. The
                    // restart then returns false, and the service may still be stopping.
                    sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(20));
                }
                catch (Exception)
                {
                    return false;
                }
                if (StartService())
                    return true;
                else return false;
            }
            else
            { return false; }
        }

        /// <summary>
        /// 读取服务启动项
        /// </summary>
        /// <returns>返回启动项</returns>
        public int GetServiceStartMode()
        {
            int mode = 0;
            try
            {
                // OpenSubKey returns null for a missing key, so GetValue throws and the catch
                // returns 0.
                RegistryKey myreg = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\services\" + ServiceName);
                mode = Convert.ToInt32(myreg.GetValue("Start"));
                myreg.Close();
            }
            catch (Exception)
            {
                return 0;
            }

            return mode;
        }

        /// <summary>
        /// 设置服务的启动项，参数是设置的启动项2自动，3手动，4禁用
        /// </summary>
        /// <param name="Mode"></param>
        /// <returns></returns>
        public bool SetServiceStartMode(int Mode)
        {
            try
            {
                // Opening the key for writing under HKLM needs administrator rights. Without them,
                // or without the key, the catch returns false. An int argument is stored as a
                // DWORD.
                RegistryKey myreg = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\services\" + ServiceName, true);
                myreg.SetValue("Start", Mode);
                myreg.Close();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
