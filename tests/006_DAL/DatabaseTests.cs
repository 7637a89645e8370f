using DAL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Xunit;
using static Model.Enums;

namespace Tests.DAL
{
    /// <summary>
    /// The databases the build puts in Data\ beside the assemblies, read and written through DAL's own classes.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// At start the POS reads ts_local from the main database (BaseBLL.ts_locals); the scale link flag
        /// is written there and cleared again by ClearJJC.
        /// </summary>
        [Fact]
        public void LocalSettingsAreWrittenReadAndClearedInTheMainDatabase()
        {
            var dal = new Ts_LocalDAL(FlagDbType.sqlite);

            Assert.Equal(1, dal.Add(new Ts_Local { bm = "dzc_is_link", value = "1" }));
            Assert.Equal("1", dal.Get().Single(a => a.bm == "dzc_is_link").value);

            Assert.True(dal.ClearJJC());
            Assert.DoesNotContain(dal.Get(), a => a.bm == "dzc_is_link");
        }

        /// <summary>
        /// The goods query screens pass a Hashtable: plain values become equality conditions and the
        /// "___" entry carries SQL text, both appended as the where clause of the joined select.
        /// </summary>
        [Fact]
        public void GoodsQueryAppliesHashtableConditionsToTheJoinedSelect()
        {
            var dal = new Tb_ShopspDAL(FlagDbType.sqlite);
            string run = Guid.NewGuid().ToString("N");
            dal.Add(new Tb_Shopsp { id = run + "1", id_sp = run + "1", barcode = run + "1", mc = "A", flag_delete = 0 });
            dal.Add(new Tb_Shopsp { id = run + "2", id_sp = run + "2", barcode = run + "2", mc = "B", flag_delete = 1 });

            Hashtable Query() => new Hashtable
            {
                { "a.flag_delete", 0 },
                { "___", SCBuild.Text($"a.barcode in ('{run}1','{run}2')") }
            };

            Assert.Equal("A", dal.getSp_queryList(Query()).Single().mc);
            Assert.Equal(1, dal.getSp_queryCount(Query()));
            using (var conn = Open())
                new SQLiteCommand($"delete from tb_shopsp where id in ('{run}1','{run}2')", conn).ExecuteNonQuery();
        }

        /// <summary>
        /// The data exchange stages each registered download table in its im_from table and then runs
        /// "insert into table select * from im_from", asking the server for rows newer than max(nlast): every
        /// registered table, including the platform parameters, pay settings, suppliers and times cards the
        /// member, payment and stock jobs read, needs a staging table with the same columns and an nlast.
        /// </summary>
        [Fact]
        public void DownloadRegistrationsHaveStagingTablesWithTheSameColumns()
        {
            var receive = new Ts_Project_ReceiveDAL(FlagDbType.sqlite).GetList();
            Assert.Subset(new HashSet<string>(receive.Select(a => a.table_name)), new HashSet<string> { "ts_parm_terrace", "tb_pay_config", "tb_gys", "tb_hy_timecard" });
            using (var conn = Open())
            {
                List<string> Columns(string table)
                {
                    var names = new List<string>();
                    using (var r = new SQLiteCommand("pragma table_info(" + table + ")", conn).ExecuteReader())
                        while (r.Read()) names.Add((string)r["name"]);
                    return names;
                }
                foreach (var row in receive.Where(a => a.table_name.StartsWith("t") && a.im_from == a.table_name + "_tmp"))
                {
                    Assert.Contains("nlast", Columns(row.table_name));
                    Assert.Equal(Columns(row.table_name), Columns(row.im_from));
                }
            }
        }

        static SQLiteConnection Open()
        {
            var conn = new SQLiteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "yposmain.db"));
            conn.Open();
            return conn;
        }
    }
}
