using DAL;
using Model;
using System;
using System.Collections;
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
        }
    }
}
