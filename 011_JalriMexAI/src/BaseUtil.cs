/*
 * Subclasses share one static IniUtil created for AI\Config\Setting.ini under the application base
 * directory.
 */
using System;

namespace JalriMex.AI
{
    public class BaseUtil
    {
        protected static IniUtil ini = new IniUtil($@"{AppDomain.CurrentDomain.BaseDirectory}AI\Config\Setting.ini");
    }
}
