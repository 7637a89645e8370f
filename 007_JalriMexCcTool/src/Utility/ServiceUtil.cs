/*
 * Controls one Windows service by name: it looks the service up, reports its status, and starts,
 * stops, restarts or uninstalls it. Each call to GetService enumerates the machine's services and
 * returns a new controller. Every step in Start, Stop and Restart therefore acts on a freshly
 * fetched controller, and a missing service shows up as null.
 */
using System;
using System.Configuration.Install;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using JalriMex.CcTool.Model;

namespace JalriMex.CcTool.Utility
{
    public class ServiceUtil
    {
        readonly string _ServiceName;

        public ServiceUtil(string ServiceName)
        {
            _ServiceName = ServiceName;
        }

        public ServiceController GetService()
        {
            new ServiceController(_ServiceName);
            try
            {
                var services = ServiceController.GetServices();//获取到本机上所有的服务

                // The name comparison is ordinal and case-sensitive, so "myservice" does not find
                // "MyService". Any failure while enumerating also returns null.
                var server = services.FirstOrDefault(t => t.ServiceName == _ServiceName);
                if (server != null) return server;
            }
            catch (Exception)
            { }

            return null;
        }
        

        public CustomServiceStatus GetStatus()
        {

            // When GetService returns null, the GetCustomStatus extension reports NotInstalled.
            return GetService().GetCustomStatus();
        }

        public bool Start()
        {
            try
            {
                // WaitForStatus waits at most about 20 s, as Stop does, for Running to be reported.
                // Any error, including a missing service, returns false.
                if (!GetStatus().Equals(CustomServiceStatus.Running))
                {
                    GetService().Start();
                    GetService().WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(20));
                    GetService().Refresh();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool Stop()
        {
            if (GetService() != null)
            {
                if (!GetStatus().Equals(CustomServiceStatus.Stopped))
                {
                    GetService().Stop();
                }
                // Polls up to 100 times at 200 ms, about 20 s in all, and returns false if Stopped
                // is never seen. Unlike in Start, exceptions from the Stop call or from the status
                // check propagate to the caller.
                for (int i = 0; i < 100; i++)
                {
                    Thread.Sleep(200);
                    if (GetStatus().Equals(CustomServiceStatus.Stopped))
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        public bool Restart()
        {
            if (GetService() != null)
            {
                if (!GetStatus().Equals(CustomServiceStatus.Stopped))
                {
                    GetService().Stop();
                }
                // Here the check runs before each sleep, and Start is called whether or not the
                // poll saw Stopped.
                for (int i = 0; i < 100; i++)
                {
                    if (GetStatus().Equals(CustomServiceStatus.Stopped))
                    {
                        break;
                    }
                    Thread.Sleep(200);
                }
                return Start();
            }
            return false;
        }

        public bool UninstallService()
        {
            try
            {
                // Uninstalls through a transacted installer that holds only a ServiceInstaller
                // with this name. Any exception returns false.
                var ti = new TransactedInstaller();
                var s = new ServiceInstaller { ServiceName = _ServiceName };
                ti.Installers.Add(s);
                ti.Uninstall(null);
                return true;
            }
            catch (Exception)
            { 
                return false;
            }
        }
    }
}
