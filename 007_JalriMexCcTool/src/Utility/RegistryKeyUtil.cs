/*
 * Stores and reads named values under HKEY_LOCAL_MACHINE\SOFTWARE\CCTOOL, upper-casing each name.
 * Every exception is swallowed, so a failed write goes unreported and a failed read returns an
 * empty string.
 */
using Microsoft.Win32;
using System;

namespace JalriMex.CcTool.Utility
{
    public class RegistryKeyUtil
    {
        public static void SetVal(string key, object val)
        {
            try
            {
                Registry.LocalMachine.OpenSubKey(@"SOFTWARE", true).CreateSubKey("CCTOOL").SetValue(key.ToUpper(), val);
            }
            catch (Exception e)
            {
                string err = e.Message;
            }
        }

        public static string GetVal(string key)
        {
            try
            {
                // A missing CCTOOL key makes OpenSubKey return null, and the next call then
                // throws, which the catch turns into "".
                return Registry.LocalMachine.OpenSubKey(@"SOFTWARE").OpenSubKey("CCTOOL").GetValue(key.ToUpper())?.ToString() ?? "";
            }
            catch (Exception e)
            {
                string err = e.Message;
                return "";
            }
        }
    }
}
