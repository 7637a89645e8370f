/*
 * Caches the server_migration_start and server_migration_completed settings in static properties,
 * loaded lazily from Ts_ParmBLL on first read. Each load also writes local_init "0" to the local
 * store when migration is off ("0") or started but not completed. isserver_migration reads only
 * the cached start value, so it reflects the last load. needrestart reloads both values first and,
 * when migration is started and completed but local_init is not "1", calls GetParm and returns
 * true.
 */
using DAL;
using Model;
using System.Linq;
using System.Windows.Forms;
using System.Web;
using Utility;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace BLL
{
    /// <summary>
    /// 自动架设同步参数
    /// </summary>
    public class ServerMigrationBLL:BaseBLL
    {
        static string _server_migration_completed
        {
            get;
            set;
        }
        /// <summary>
        /// 是否已开启自动架设
        /// </summary>
        static string _server_migration_start
        {
            get;
            set;
        }

        public static string server_migration_start
        {
            get {
                // Null means not loaded yet, so a setting that itself comes back null triggers a
                // reload on every read.
                if(_server_migration_start==null)
                {
                    GetServerMigrationParm();
                }
                return _server_migration_start;

            }
        }


        public static string server_migration_completed
        {
            get
            {
                if (_server_migration_completed == null)
                {
                    GetServerMigrationParm();
                }
                return _server_migration_completed;

            }
        }

        /// <summary>
        /// 设置架设同步参数
        /// </summary>
        public static void GetServerMigrationParm()
        {
            _server_migration_completed = new Ts_ParmBLL().Get("server_migration_completed");
            _server_migration_start = new Ts_ParmBLL().Get("server_migration_start");
            // With start "1" and completed "1", or with any other start value, local_init is left
            // as it is.
            if(_server_migration_start == "0" || (_server_migration_start=="1" && _server_migration_completed!="1")) 
            {
                new Ts_LocalBLL().Add(new Ts_Local()
                {
                    bm = "local_init",
                    value = "0"
                });
            }
        }

        /// <summary>
        /// 是否处于架设中，不需要初始化
        /// </summary>
        public bool isserver_migration() 
        {
            // Uses the cached value without reloading; before any load it is null and the result
            // is false.
            if (_server_migration_start == "1")
            {
                var local_init= new Ts_LocalBLL().GetDB().FirstOrDefault(t=>t.bm== "local_init")?.value;
                // A missing local_init entry reads as null and also counts as not initialized.
                if (local_init != "1")
                {
                  
                    return true;
                }
                return false;
            }
            return false;
        }



        /// <summary>
        /// 是否需要重启
        /// </summary>
        public bool needrestart()
        {

            GetServerMigrationParm();

            if (_server_migration_start == "1" && _server_migration_completed=="1")
            {
                var local_init = new Ts_LocalBLL().GetDB().FirstOrDefault(t => t.bm == "local_init")?.value;
                if (local_init != "1")
                {
                    // Parameters are reloaded before a needed restart is reported.
                    new Ts_ParmBLL().GetParm();
                    return true;
                }

                return false;
            }
            return false;
        }



        /// <summary>
        /// 清空初始化参数
        /// </summary>
        public static void clearParm_Terrace()
        {
            new Ts_Parm_TerraceBLL().DeleteAll();
        }

    }
}
