using BLL;
using System.Linq;
using Xunit;

namespace Tests.Bll
{
    /// <summary>
    /// Label printing (PrinterLableBLL) finds the label format that the label settings saved in print config 400 by
    /// its id; the settings page's design and edit read a format the same way.
    /// </summary>
    [Collection("BLL database")]
    public class LabelTests : IClassFixture<Databases>
    {
        [Fact]
        public void LabelFormatIsFoundByItsId()
        {
            var bll = new Ts_LabelFormatBLL();
            // the import runs once per machine (UISetting.ini); the class's databases are restored afterwards
            new Utility.IniUtil(Utility.PublicUtil.UISettingIni).SetValue("UISetting", "isIsertDefaultLable", "0");
            bll.importDefaultLable();
            var format = bll.Get().Last();
            Assert.Equal(format.Name, bll.GetItemById(format.ID)?.Name);
        }
    }
}
