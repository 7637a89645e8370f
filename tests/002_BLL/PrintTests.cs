using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Tests.Bll
{
    /// <summary>
    /// Receipts printed through a back-office (online) template: the checkout template flagged online hands the job
    /// to PrinterOnlineBLL, which lays out the template's modules on the stand-in serial printer (stubs/Printer).
    /// </summary>
    [Collection("BLL database")]
    public class PrintTests : IClassFixture<Databases>
    {
        public PrintTests()
        {
            new DbUpdateBLL().Update();
            BaseBLL.ts_locals = null;
        }

        /// <summary>A text whose font size the template left empty cannot be laid out: the receipt is not printed,
        /// and the checkout receipt and the order receipt both say so.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Online_receipt_that_cannot_be_laid_out_is_reported_as_failed(bool order)
        {
            new Ts_LocalBLL().Add(new Ts_Local { bm = "print", value = "1" });
            StandIn.Execute(@"delete from ts_print_template where id = '100' or type = 509; delete from tb_print_template where id = 'P-ONL';
 insert into tb_print_template(id, name, type, attribute, flag_delete) values('P-ONL', '结账单', 1, '[{""moduleId"":1,""rows"":[{""components"":[{""type"":""text"",""isShow"":true,""placeholder"":""dh"",""valueStyle"":{""fontSize"":""""}}]}]}]', 0)");
            new Ts_Print_TemplateBLL().Insert(new Ts_Print_Template { Id = "100", Name = "结账单模板", Type = 509, Size = 58, Style = "2", Port = "COM1", Count = 1, flag_online = 1, id_online = "P-ONL" });
            var ht = new Hashtable { { "_head", new Td_Pos_1 { dh = "P-1" } }, { "_lines", new List<Line>() }, { "_sks", new List<Td_Pos_Sk>() }, { "_payResult", null } };

            var result = order ? new PrinterBLL().Print_Order(ht) : new PrinterBLL().Print_Jzd(ht);

            Assert.False(result.Success, string.Join(",", result.Message));
        }

        /// <summary>The member top-up gift slip (FrmMemberJeCzZs) prints the amount received on its cash line.</summary>
        [Fact]
        public void Top_up_gift_slip_prints_the_amount_received_as_cash()
        {
            StandIn.Execute("delete from ts_print_template where id = '100'; insert into tb_user(id, name) values('U-ZS', '收银员张三')");
            new Ts_Print_TemplateBLL().Insert(new Ts_Print_Template { Id = "100", Name = "结账单模板", Type = 1, Size = 58, Style = "2", Port = "COM1", Count = 1 });
            string printed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Printer", "COM1.txt");
            File.Delete(printed);

            var result = new PrinterBLL { id_user = "U-ZS" }.Print_HyczZs(new Hashtable { { "_head", new Td_Pos_1 { dh = "ZS-1", je_ss = 10 } }, { "_lines", new List<Line>() }, { "_sks", new List<Td_Pos_Sk>() } });

            Assert.True(result.Success, string.Join(",", result.Message));
            Assert.Contains("现金：10", File.ReadAllText(printed));
        }
    }
}
