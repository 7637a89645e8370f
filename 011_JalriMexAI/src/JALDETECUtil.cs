/*
 * Works out once whether Global.JaldeTecFilesDir exists and caches the answer in _iscyai, so later
 * reads skip the disk check.
 */
using JalriMex;
using JalriMex.AI;
using System.IO;

namespace JalriMex.AI
{
    public class JALDETECUtil
    {
        public static int _iscyai = 0;
        /// <summary>
        ///  CY　AI　マシンかどうか
        /// </summary>
        public static bool _IsJALDETEC
        {
            get
            {
                // 0 means not yet checked, 1 found, 2 not found; setting _iscyai back to 0 forces
                // a new check.
                if (_iscyai == 0)
                {
                    if (Directory.Exists(Global.JaldeTecFilesDir))
                    {
                        _iscyai = 1;
                    }
                    else
                    {
                        _iscyai = 2;
                    }
                }
                return _iscyai == 1;
            }
        }
    }
}
