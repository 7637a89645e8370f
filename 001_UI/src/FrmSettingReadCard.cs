/*
 * Settings screen for a card reader that loads, edits and saves reader parameters as local
 * key/value rows. The constructor binds each combo box to a dictionary that maps display text
 * (passed through Tolang) to the code that is stored. Load reads the rows through GetDzcParam and
 * pushes their values into the controls. Save walks the same keys in reverse, building one
 * Ts_Local per key. Whether the reader is connected is not held in a field. It exists only as
 * PNL_02_01.Visible, which TabType_Click sets and btnConfirm_Click reads back as card_is_link. The
 * data sources must be bound in the constructor before Load assigns any SelectedValue.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;


namespace UI
{
    public partial class FrmSettingReadCard : FormBase
    {
        public FrmSettingReadCard()
        {
            InitializeComponent();
            this.Name = "FrmSetting";
            // Keys are the visible text and values are the stored codes, so SelectedValue always
            // deals in codes. Dictionary.Add throws if two translated keys come out identical.
            Dictionary<string,string> types = new Dictionary<string,string>();
            types.Add("明华澳汉(RF系列)".Tolang(),"0");
            combox_type.DataSource=new BindingSource(types, null);
            combox_type.DisplayMember = "Key";
            combox_type.ValueMember = "Value";

            Dictionary<string, string> cardTypes = new Dictionary<string, string>();
            cardTypes.Add("自动读取卡类型".Tolang(), "0");
            cardTypes.Add("M1卡".Tolang(), "1");
            combox_cardtype.DataSource = new BindingSource(cardTypes, null);
            combox_cardtype.DisplayMember = "Key";
            combox_cardtype.ValueMember = "Value";

            // Entries are zero-based: the first port stores "0" and the eighth stores "7". Saved
            // and loaded card_port values use this indexing.
            Dictionary<string, string> ports = new Dictionary<string, string>();
            ports.Add("串口1".Tolang(), "0");
            ports.Add("串口2".Tolang(), "1");
            ports.Add("串口3".Tolang(), "2");
            ports.Add("串口4".Tolang(), "3");
            ports.Add("串口5".Tolang(), "4");
            ports.Add("串口6".Tolang(), "5");
            ports.Add("串口7".Tolang(), "6");
            ports.Add("串口8".Tolang(), "7");
            combox_port.DataSource = new BindingSource(ports, null);
            combox_port.DisplayMember = "Key";
            combox_port.ValueMember = "Value";

            // For baud rates, display text and stored value are the same number, so a saved
            // "19200" selects the 19200 entry directly.
            Dictionary<string, string> bauds = new Dictionary<string, string>();
            bauds.Add("9600", "9600");
            bauds.Add("19200", "19200");
            bauds.Add("38400", "38400");
            bauds.Add("57600", "57600");
            bauds.Add("115200", "115200");
            combox_Baud.DataSource = new BindingSource(bauds, null);
            combox_Baud.DisplayMember = "Key";
            combox_Baud.ValueMember = "Value";

            Dictionary<string, string> readms = new Dictionary<string, string>();
            readms.Add("读扇区数据".Tolang(), "0");
            readms.Add("读卡物理号码".Tolang(), "1");
            combox_readmodel.DataSource = new BindingSource(readms, null);
            combox_readmodel.DisplayMember = "Key";
            combox_readmodel.ValueMember = "Value";

            Dictionary<string, string> saves = new Dictionary<string, string>();
            saves.Add("默认存储".Tolang(), "0");
            saves.Add("原字符存储".Tolang(), "1");
            saves.Add("ASC码存储".Tolang(), "2");
            combox_save.DataSource = new BindingSource(saves, null);
            combox_save.DisplayMember = "Key";
            combox_save.ValueMember = "Value";
        }

        /// <summary>
        /// Puts a fresh FrmSetting into the static MainController._FrmSetting, then redirects the
        /// main form to main.FrmSetting.
        /// </summary>
        private void btnGoback_Click(object sender, EventArgs e)
        {
            var main = new MainController();
            MainController._FrmSetting = new UI.FrmSetting();
            main.FrmMain.Redirect(main.FrmSetting);
        }

        /// <summary>
        /// Mirrors a CheckBox's Checked state into its image and into the visibility of the whole
        /// parameter grid. Any sender that is not a CheckBox is ignored.
        /// </summary>
        private void Tab_Click(object sender, EventArgs e)
        {
            if (sender is CheckBox tab)
            {
                if (tab.Checked)
                {
                    tab.Image = Properties.Resources.btn_check_on;
                    PNL_02_01.Visible = true;
                }
                else
                {
                    tab.Image = Properties.Resources.btn_check_off;
                    PNL_02_01.Visible = false;
                }
            }
        }

        /// <summary>
        /// Treats every sender other than btnOn as "off". It swaps the highlight colours between
        /// the two labels and shows or hides the parameter grid. That visibility is the state that
        /// saving later records.
        /// </summary>
        private void TabType_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnOn))
            {
                btnOn.BackColor = Color.FromArgb(30, 180, 152);
                btnOn.ForeColor = Color.White;
                btnOff.BackColor = Color.White;
                btnOff.ForeColor = Color.FromArgb(107, 107, 107);
                PNL_02_01.Visible = true;
            }
            else
            {
                btnOff.BackColor = Color.FromArgb(30, 180, 152);
                btnOff.ForeColor = Color.White;
                btnOn.BackColor = Color.White;
                btnOn.ForeColor = Color.FromArgb(107, 107, 107);
                PNL_02_01.Visible = false;
            }
        }

        /// <summary>
        /// Keeps the check image in step with Checked. Load calls this directly because assigning
        /// an unchanged Checked value raises no CheckedChanged event.
        /// </summary>
        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox ck)
            {
                if (ck.Checked)
                {
                    ck.Image = Properties.Resources.check_on;
                }
                else
                {
                    ck.Image = Properties.Resources.check_off;
                }
            }
        }

        /// <summary>
        /// Loads every local row and takes the first whose bm matches each key, so duplicate keys
        /// resolve to the earliest row. A missing key leaves its string property null. For port and
        /// baud, TryParse on null or non-numeric text yields 0. For example, no card_baud row gives
        /// card_baud = 0.
        /// </summary>
        private CardParamModel GetDzcParam()
        {
            Ts_LocalBLL ld = new Ts_LocalBLL();
            var pc = ld.Get();
            CardParamModel model = new CardParamModel();
            model.card_is_link = pc.FirstOrDefault(t => t.bm == "card_is_link")?.value;
            var type = pc.FirstOrDefault(t => t.bm == "card_type")?.value;
            model.card_type = type;
            var card_cardtype = pc.FirstOrDefault(t => t.bm == "card_cardtype")?.value;
            model.card_cardtype = card_cardtype;
            int.TryParse(pc.FirstOrDefault(t => t.bm == "card_port")?.value, out int port);
            model.card_port = port;
            int.TryParse(pc.FirstOrDefault(t => t.bm == "card_baud")?.value, out int baud);
            model.card_baud = baud;
            model.card_pwd = pc.FirstOrDefault(t => t.bm == "card_pwd")?.value;
            model.card_cardmodel = pc.FirstOrDefault(t => t.bm == "card_cardmodel")?.value;
            model.card_sqaddress = pc.FirstOrDefault(t => t.bm == "card_sqaddress")?.value;
            model.card_kuaiaddress = pc.FirstOrDefault(t => t.bm == "card_kuaiaddress")?.value;
            model.card_save = pc.FirstOrDefault(t => t.bm == "card_save")?.value;
            model.card_endmustnum = pc.FirstOrDefault(t => t.bm == "card_endmustnum")?.value;
            return model;
        }
        private void FrmElectronicScale_Load(object sender, EventArgs e)
        {
            CardParamModel model = GetDzcParam();
            // Each fallback applies only when the stored value is null, meaning the key was never
            // saved.
            combox_type.SelectedValue = model.card_type ?? "0";
            combox_cardtype.SelectedValue = model.card_cardtype ?? "0";
            // int.ToString never yields null, so a missing port has already become 0 and selects
            // the "0" entry without the fallback.
            combox_port.SelectedValue = model.card_port.ToString()?? "0";
            // A baud of 0, whether missing or unparsable, is shown as 9600. Any other number is
            // selected as its own text.
            combox_Baud.SelectedValue = model.card_baud == 0 ? "9600" : model.card_baud.ToString();
            txt_pwd.Text = model.card_pwd?.ToString();
            combox_readmodel.SelectedValue = model.card_cardmodel?.ToString() ?? "0";
            txt_sq_adderss.Text = model.card_sqaddress?? "2";
            txt_k_adderss.Text = model.card_kuaiaddress ?? "1";
            combox_save.SelectedValue = model.card_save?.ToString() ?? "0";
            // Only the exact string "1" checks the box. Null, "0" or anything else leaves it
            // unchecked.
            ck_cardendnum.Checked=model.card_endmustnum == "1";
            // The same rule applies to the connection switch: anything but "1" shows "off" and
            // hides the grid.
            if (model.card_is_link == "1")
            {
                TabType_Click(btnOn, null);
            }
            else
            {
                TabType_Click(btnOff, null);
            }
            // Runs after Checked is set so the image reflects the loaded value.
            CheckBox1_CheckedChanged(ck_cardendnum, null);

        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string msg = string.Empty;
            try
            {
                Ts_LocalBLL bll = new Ts_LocalBLL();

                // "1" when the grid is visible, meaning the "on" label was last chosen.
                string close = this.PNL_02_01.Visible ? "1" : "0";
                // If a combo has no selection, SelectedValue is null and ToString throws. The
                // catch below then reports a save failure.
                string type = this.combox_type.SelectedValue.ToString();
                string cardtype = this.combox_cardtype.SelectedValue.ToString();
                string port = this.combox_port.SelectedValue.ToString();
                string baud = this.combox_Baud.SelectedValue.ToString();
                string pwd = this.txt_pwd.Text;
                string cardmodel = this.combox_readmodel.SelectedValue.ToString();
                string sqaddress = this.txt_sq_adderss.Text;
                string kuaiaddress = this.txt_k_adderss.Text;
                string save = this.combox_save.SelectedValue.ToString();
                string endmustnum= this.ck_cardendnum.Checked?"1":"0";
                // The bm keys here must match the ones GetDzcParam reads, or a saved value will
                // not come back on the next load.
                List<Ts_Local> locals = new List<Ts_Local>() {
                    new Ts_Local(){bm="card_is_link",value=close},
                    new Ts_Local(){bm="card_type",value=type},
                    new Ts_Local(){bm="card_cardtype",value=cardtype},
                    new Ts_Local(){bm="card_port",value=port},
                    new Ts_Local(){bm="card_baud",value=baud},
                    new Ts_Local(){bm="card_pwd",value=pwd},
                    new Ts_Local(){bm="card_cardmodel",value=cardmodel},
                    new Ts_Local(){bm="card_sqaddress",value=sqaddress},
                    new Ts_Local(){bm="card_kuaiaddress",value=kuaiaddress},
                    new Ts_Local(){bm="card_save",value=save},
                    new Ts_Local(){bm="card_endmustnum",value=endmustnum},
                };
                // A positive result counts as success. Zero or a negative value falls through to
                // the failure message.
                var result = bll.Add(locals);
                if (result > 0)
                {
                    msg = "配置修改必须重新登录才\r\n可启用，是否重新登录？".Tolang();
                    // Restarts only when the dialog returns OK. The return skips the generic
                    // message at the end whether or not the user restarts.
                    using (var c = new Messages(msg, false, false, null, null, 5, true))
                    {
                        if (c.ShowDialog(this) == DialogResult.OK)
                        {
                            SystemUtil.Restart(null);
                        }
                    }
                    return;
                }
                else
                {
                    msg = "保存失败";
                }
            }
            catch (Exception e2)
            {
                Log.Error(e2);
                msg = "保存失败";
            }
            // Reached only on failure, either a non-positive result or an exception.
            using (var c = new Messages(msg, false))
            {
                c.ShowDialog();
            }
        }

        private void PNL_02_01_34_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows or hides most label and input pairs in the grid, including lbl and the checkbox.
        /// PNL_02_01_06 through _11, _29 and _30 keep their visibility. It also unchecks the
        /// end-digit box; if that box was checked, this fires CheckedChanged and resets its image.
        /// </summary>
        private void SetVisible(bool bVisible)
        {
            PNL_02_01_22.Visible = lbl.Visible = bVisible;
            PNL_02_01_21.Visible = bVisible;
            PNL_02_01_20.Visible = bVisible;
            PNL_02_01_19.Visible = bVisible;
            PNL_02_01_18.Visible = bVisible;
            PNL_02_01_17.Visible = bVisible;
            ck_cardendnum.Visible = bVisible;
            PNL_02_01_47.Visible = bVisible;
            PNL_02_01_15.Visible = bVisible;
            PNL_02_01_14.Visible = bVisible;
            PNL_02_01_26.Visible = bVisible;
            PNL_02_01_25.Visible = bVisible;
            PNL_02_01_13.Visible = bVisible;
            PNL_02_01_12.Visible = bVisible;
            PNL_02_01_28.Visible = bVisible;
            PNL_02_01_27.Visible = bVisible;
            PNL_02_01_24.Visible = bVisible;
            PNL_02_01_23.Visible = bVisible;
            ck_cardendnum.Checked = false;
        }
    }
}
