/*
 * Gives subclasses one shared IniUtil that reads edi.ini from the application directory.
 */
using System;

namespace JalriMex.EDI.Utility
{
    public class BaseUtil
    {
        public BaseUtil()
        {

        }
        protected static IniUtil ini = new IniUtil(AppDomain.CurrentDomain.BaseDirectory + "edi.ini");

    }
}
