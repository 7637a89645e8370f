/*
 * Purges soft-deleted and stale rows from SQLite tables, trims history by date, and keeps rolling
 * zip backups of the Data folder. Delete hands a callback to Transaction that takes the connection
 * and transaction. The callback picks tables by their DDL text and removes flagged rows and some
 * promotion rows. DeleteHistory may back up the older ledger rows first, then deletes them, trims
 * the other table, and calls backdata. backdata prunes old zips, makes a new one if needed, and
 * vacuums on certain days.
 */
using DAL;
using log4net;
using Model;
using static Model.Enums;
using System;
using System.IO;
using System.Linq;
using Utility;

namespace BLL
{
	public class DeleteDataBLL : BaseBLL
	{
        /// <summary>
        /// Every DAL built in this class receives this SQLite flag.
        /// </summary>
        private readonly FlagDbType flagDbType = FlagDbType.SQLite;
		public void Delete()
		{
			Transaction((conn, tran) => {
				var br = new BaseResult() { Success = true };
                
                // The LIKE filters read the CREATE statement text, so a table is processed only if
                // its definition mentions both flag_delete and nlast.
                var sql2 = "select name from sqlite_master where type='table' and sql like '%flag_delete%' and sql like '%nlast%';";
                foreach (var m in conn.QueryList<TableEntity>(sql2, null, tran).ToList())
                {
                    try
                    {
                        // This table and tb_esl_template are skipped entirely.
                        if (m.name.ToLower() == "Tb_Role_Dataauthority".ToLower())
                        {
                            continue;
                        }
                        if (m.name.ToLower() == "tb_esl_template".ToLower())
                        {
                            continue;
                        }
                        // The subquery keeps the row with the highest nlast even when it is
                        // flagged. For example, with nlast 5, 7 and 9 all flagged, only 9 remains.
                        if (conn.Execute("delete from " + m.name + " where flag_delete=1 and nlast<(select max(cast(nlast as long)) from " + m.name + ") ") > 0)
                        {
                            Log.Info("删除" + m.name + "表作废数据");
                        }
                        if (m.name.ToLower() == "tb_promote".ToLower())
                        {
                            // day_e is compared as text with the current time in yyyy-MM-dd
                            // HH:mm:ss form. It orders correctly only when stored in that same
                            // form.
                            conn.Execute("delete from " + m.name + " where (flag_stop=1 or day_e<'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')  and nlast<(select max(cast(nlast as long)) from " + m.name + ") ");
                        }
                        if (m.name.ToLower() == "tb_promote_largess".ToLower())
                        {                            
                            // Removes rows whose id_bill appears in neither tb_promote nor
                            // tb_promote_zkm. The same rule is applied to tb_promote_shop below.
                            conn.Execute("delete from " + m.name + " where (id_bill not in (SELECT id_bill FROM tb_promote) and id_bill not in (SELECT id_bill FROM tb_promote_zkm))   and nlast<(select max(cast(nlast as long)) from " + m.name + ") ");
                        }
                        if (m.name.ToLower() == "tb_promote_shop".ToLower())
                        {
                            conn.Execute("delete from " + m.name + " where (id_bill not in (SELECT id_bill FROM tb_promote) and id_bill not in (SELECT id_bill FROM tb_promote_zkm))   and nlast<(select max(cast(nlast as long)) from " + m.name + ") ");
                        }
                    }
                    catch(Exception e)
                    {
                        // After logging, the callback returns a success result, so tables later in
                        // the list are not processed.
                        Log.Info(m.name + " " + e.Message);
                        return br;
                    }
                }

                return br;
			});
		}

		public BaseResult DeleteHistory(int day, bool ishand = false)
		{
			var resut = new BaseResult() { Success = true };
            // A day count of zero skips all deletion, backup and vacuum.
            if (day == 0)
            {
                return resut;
            }
            
			var td_ls_1cdal = new Td_Ls_1cDAL(this.flagDbType);
			var maxDate = td_ls_1cdal.GetMaxDate();//删除历史数据
			if (maxDate != null)
			{
				// The local setting "delete_bak" turns on backup before delete. A missing value
				// counts as "0", meaning no backup.
				var delete_bak = new Ts_LocalBLL().Get().FirstOrDefault((t) => t.bm == "delete_bak")?.value;
				if (delete_bak == null)
				{
					delete_bak = "0";
				}
				System.DateTime dt;
                System.DateTime.TryParse(maxDate.ToString(), out dt);
				// The cutoff is the end of the day that lies `day` days before the newest date.
				// With the newest date on the 10th and day 3, it is the 7th at 23:59:59.
				var time = dt.AddDays(-day).ToString("yyyy-MM-dd")+" 23:59:59";
				var bakOk = true;
				if (delete_bak == "1")
				{
					try
					{
						td_ls_1cdal.BakHistory(time);
					}
					catch (Exception ex) { 
						Log.Info("BakHistory异常"+ex.Message);
						bakOk = false;
					}					
				}
				// If the backup threw, the history rows are kept so nothing is deleted unbacked.
				if (bakOk)
				{
					td_ls_1cdal.DeleteHistory(time);
				}
			}
			var td_pos_1dal = new Td_Pos_1DAL(this.flagDbType);
			var day1 = td_pos_1dal.GetMaxDate();//删除历史数据
			if (day1 != null)
			{
				DateTime dt1;
                System.DateTime.TryParse(day1.ToString(), out dt1);
				// Here the cutoff ignores `day` and always keeps only the latest day's rows.
				var time1 = dt1.AddDays(-1).ToString("yyyy-MM-dd")+" 23:59:59";
				td_pos_1dal.DeleteHistory(time1);
			}
			backdata(ishand);
			
			return resut;
		}
		public void backdata(bool ishand)
		{
			// Backups live in BAKData under the application base directory.
			DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "BAKData\\");
			if (!dir.Exists)
			{
				dir.Create();
			}
			var files = dir.GetFiles();

			//---------清除5天前的备份--------//
			foreach (var file in files)
			{
				// Only paths containing "Data_" are pruned, once created more than five days ago.
				if (file.FullName.Contains("Data_"))
				{
					if (file.CreationTime < DateTime.Now.AddDays(-5))
					{
						file.Delete();
						Console.WriteLine("Deleted file: " + file.FullName);
					}
				}
			}

			//-----------备份数据------------//
			if (!files.Any(a => a.CreationTime > DateTime.Now.AddHours(-20)) || ishand)
			{
				// A zip is made when no file listed before pruning was created in the last 20
				// hours, or on a manual run.
				string BackPath = AppDomain.CurrentDomain.BaseDirectory + "Data";
				// The timestamp goes down to the second, so repeated manual runs give distinct
				// names.
				string ZipPath = AppDomain.CurrentDomain.BaseDirectory + "BAKData\\Data_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";
				ZipFileUtil.ExeComp(BackPath, ZipPath);
			}

			//删除小票服务数据  crtd,mtd统一每月1号、10号、20号
			if (ishand||(DateTime.Now.Day == 1 || DateTime.Now.Day == 10 || DateTime.Now.Day == 20))
			{
				// Vacuum runs on manual calls or on the 1st, 10th and 20th of the month.
				var td_pos_1dal = new Td_Pos_1DAL(this.flagDbType);
				td_pos_1dal.VACUUM1();
			}
		}
	}
}
