using DAL;
using Model;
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
    }
}
