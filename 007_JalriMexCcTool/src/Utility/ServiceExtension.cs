/*
 * Maps a ServiceController's state onto CustomServiceStatus, which adds NotInstalled for a null
 * controller or for a service the system does not know. It also reads display text from that
 * enum's Description attributes. Only an InvalidOperationException that signals a missing service
 * is absorbed; other errors reach the caller.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;
using JalriMex.CcTool.Model;

namespace JalriMex.CcTool.Utility
{
    public static class ServiceExtension
    {
        public static CustomServiceStatus GetCustomStatus(this ServiceController service)
        {
            // 处理 ServiceController 自身没有封装的状态值
            if (service == null)
            {
                return CustomServiceStatus.NotInstalled;
            }

            try
            {
                service.Refresh(); // ServiceController.Status 有缓存，需手动刷新

                switch (service.Status)
                {
                    case ServiceControllerStatus.Stopped:
                        return CustomServiceStatus.Stopped;
                    case ServiceControllerStatus.StartPending:
                        return CustomServiceStatus.StartPending;
                    case ServiceControllerStatus.StopPending:
                        return CustomServiceStatus.StopPending;
                    case ServiceControllerStatus.Running:
                        return CustomServiceStatus.Running;
                    case ServiceControllerStatus.ContinuePending:
                        return CustomServiceStatus.ContinuePending;
                    case ServiceControllerStatus.PausePending:
                        return CustomServiceStatus.PausePending;
                    case ServiceControllerStatus.Paused:
                        return CustomServiceStatus.Paused;
                    default:
                        // Any status outside the seven listed ones is reported as Stopped.
                        return CustomServiceStatus.Stopped;
                }
            }
            catch (InvalidOperationException ex)
            {
                if (IsServiceNotInstalledException(ex))
                {
                    return CustomServiceStatus.NotInstalled;
                }
                throw;
            }
        }

        private static bool IsServiceNotInstalledException(Exception ex)
        {
            // Walks the InnerException chain. The first Win32Exception it meets decides the answer
            // on its own: 1060 is the Win32 code for a service that does not exist. Other
            // exceptions are matched by Chinese or English message text.
            for (Exception current = ex; current != null; current = current.InnerException)
            {
                if (current is Win32Exception win32Ex)
                {
                    return win32Ex.NativeErrorCode == 1060;
                }

                if (current.Message.Contains("未安装")
                    || current.Message.Contains("does not exist")
                    || current.Message.Contains("was not found"))
                {
                    return true;
                }
            }

            return false;
        }

        public static string GetDescription(this CustomServiceStatus status)
        {
            // The value must be a named member. An undefined number prints as digits, so GetField
            // returns null and GetCustomAttribute throws on it. A named member with no Description
            // falls back to its name.
            var customDescriptionAttribute = (DescriptionAttribute)Attribute.GetCustomAttribute(status.GetType().GetField(status.ToString()), typeof(DescriptionAttribute));

            if (customDescriptionAttribute == null)
            {
                return status.ToString();
            }

            return customDescriptionAttribute.Description;
        }
    }
}
