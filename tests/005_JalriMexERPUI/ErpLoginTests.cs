using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using JalriMex.ERP.BLL;
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.UI;
using JalriMex.ERP.Utility;
using Xunit;

namespace Tests.Erp
{
    /// <summary>
    /// The ERP's sign-in against the stand-in server on 127.0.0.1:18080 (started by the test run).
    /// </summary>
    public class ErpLoginTests
    {
        static ErpLoginTests()
        {
            // The field is static, so this address holds for the rest of the process unless
            // something reassigns it.
            BaseBLL._SSOURL = "http://127.0.0.1:18080";
        }

        [Fact]
        public void Login_takes_a_known_user_and_refuses_a_wrong_password()
        {
            AutoFac.Resolve<IDbUpdateBLL>().Update();
            var account = AutoFac.Resolve<IAccountBLL>();

            // Login takes the MD5 of the password, while ShopRegister below is given the plain
            // text.
            var wrong = account.Login(new Hashtable { { "username", "admin" }, { "password", EncryptUtil.Md5("wrong") } });
            Assert.False(wrong.Success);
            // Message is indexed at 0, so a failed login must carry at least one message.
            Assert.Equal("账号或密码错误", wrong.Message[0]);

            var ok = account.Login(new Hashtable { { "username", "admin" }, { "password", EncryptUtil.Md5("admin123") } });
            Assert.True(ok.Success, string.Join(";", ok.Message));
            // Global.LoginInfo is static, so later tests in the same process see this user.
            Assert.Equal("商户主账号", Global.LoginInfo.mc_user);
            Assert.False(string.IsNullOrEmpty(Global.LoginInfo.id_lszd));
        }

        /// <summary>A shop registration the server refuses (wrong password) is reported as failed.</summary>
        [Fact]
        public void Shop_registration_with_a_wrong_password_fails()
        {
            // This test does no Login of its own, and xUnit does not fix test order, so
            // Global.LoginInfo may already be filled by another test.
            var result = AutoFac.Resolve<IAccountBLL>().ShopRegister(new Hashtable { { "username", "admin" }, { "password", "wrong" } });
            Assert.False(result.Success, string.Join(";", result.Message));
        }

        /// <summary>After sign-in the shop registration, signed with the shop key, reaches the server and succeeds.</summary>
        [Fact]
        public void Shop_registration_after_login_succeeds()
        {
            AutoFac.Resolve<IDbUpdateBLL>().Update();
            var account = AutoFac.Resolve<IAccountBLL>();
            Assert.True(account.Login(new Hashtable { { "username", "admin" }, { "password", EncryptUtil.Md5("admin123") } }).Success);

            var result = account.ShopRegister(new Hashtable { { "username", "admin" }, { "password", "admin123" } });
            Assert.True(result.Success, string.Join(";", result.Message));
        }

        [Fact]
        public void Auto_login_argument_from_the_POS_signs_in_without_the_dialog()
        {
            // The argument uses single quotes and bare keys, and DeserializeObject must accept
            // that; the leading space is part of the input.
            var model = " {Usercode:'admin',Password:'01aaacfa5159477ac1c6c3a1a7b2de18'}".DeserializeObject<AutoLoginModel>();
            using (var frm = AutoFac.Resolve<FrmLogin>())
            {
                // Opacity 0 keeps the form invisible while the test drives it.
                frm.Opacity = 0;
                var res = frm.AutoLoginHandle(model);
                Assert.True(res.Success);
                // DialogResult may still be None when AutoLoginHandle returns. The loop pumps
                // Windows messages with DoEvents every 20 ms for up to 60 seconds so the form's
                // queued work can run; if time runs out, the assertion below sees None.
                var until = DateTime.Now.AddSeconds(60);
                while (frm.DialogResult == DialogResult.None && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
        }
    }
}
