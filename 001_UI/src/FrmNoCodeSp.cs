/*
 * Collects a price, and for weighed goods a weight, for an item sold without a barcode, then hands
 * a product, quantity and unit price to the caller through TransfEvent. On load, ShowScale links a
 * scale form when the settings ask for one, picks the weight unit and starts a poll that copies
 * the scale reading into the weight box; the saved tab choice is applied after that. Both text
 * boxes feed txtprice_TextChanged, which keeps the subtotal current. Enter runs save, which
 * validates the input, asks SearchGoodsBLL for the no-code product and sets its unit before
 * raising the event and closing.
 */
using BLL; using Model; using Newtonsoft.Json; using System; using System.Collections.Generic; using System.ComponentModel; using System.Data; using System.Drawing; using System.Linq; using System.Text; using System.Threading.Tasks; using System.Windows.Forms; using UI.Properties; using Utility;

namespace UI {
    public partial class FrmNoCodeSp : FormBase {

        /// <summary>
        /// Raised only by save, just before the dialog closes, with the first product returned, the
        /// quantity (1 for by-piece goods) and the unit price typed in.
        /// </summary>
        public event TransfDelegate TransfEvent;
        public delegate void TransfDelegate(Tb_Shopsp sp, decimal sl, decimal dj);
        /// <summary>
        /// True means kilograms (公斤); false means 斤 or the scale's own display unit. It decides the
        /// unit text in TabSwitch_Click and the unit stored on the product in save.
        /// </summary>
        bool isgj = true;
        FrmKeyboardNew frmKeyboard;
        string dw = "";
        Ts_LocalBLL _localBLL = new Ts_LocalBLL();
        /// <summary>
        /// Lets keyboard_Click replace an open keyboard the first time it runs; after that, a click
        /// on an open keyboard only closes it.
        /// </summary>
        bool first = true;
        /// <summary>
        /// Stays null unless ShowScale finds the scale linked or identification enabled, so the
        /// other members check it before use.
        /// </summary>
        public FrmScale _frmScale;
        public string _dzc_is_link;
        public string _enable_identify = "0";
        /// <summary>
        /// 上一次的值
        /// </summary>
        decimal result_last_weight = 0;
        public string _dzc_realtime_show_zl;
        string _dzc_show_type;
        int _dzc_is_read_wdzl;
        MainController nav = new MainController();
        public FrmNoCodeSp() {
            InitializeComponent();
        }

        /// <summary>
        /// ShowScale must run before the tab switch: it sets _frmScale and isgj, and
        /// TabSwitch_Click reads both to choose its unit labels.
        /// </summary>
        private void FrmNoCodeSp_Load(object sender, EventArgs e) {
            var nocode_flag_type = _localBLL.GettUIIni("nocode_flag_type");
            ShowScale();
            if (nocode_flag_type == "0")
                TabSwitch_Click(btnTab1, null);
            else
                TabSwitch_Click(btnTab2, null);
        }

        private void btnExit_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Enter and Escape are handled here, and the key is still passed to the base class
        /// afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == Keys.Enter)
                save();
            else if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The first tab sells by the piece: it hides the weight row and subtotal, and save then
        /// uses quantity 1. The other tab shows them with unit text from isgj. Each branch stores
        /// its choice as nocode_flag_type ("0" or "1"), and Load reads that value back the next
        /// time the dialog opens.
        /// </summary>
        private void TabSwitch_Click(object sender, EventArgs e) {
            if (sender.Equals(btnTab1)) {
                btnTab1.ForeColor = Color.White;
                btnTab1.BackColor = Color.FromArgb(36, 173, 142);

                btnTab2.ForeColor = Color.DimGray;
                btnTab2.BackColor = Color.FromArgb(240, 245, 253);

                label10.Visible = xPanel2.Visible = lbl_total.Visible = label6.Visible = false;
                lbl_sp_dw.Text = LangUtil.GetLanguageText("元/件");
                _localBLL.SaveUIIni(new Ts_Local { bm = "nocode_flag_type", value = "0" });
                lbl_sp_dw.Visible = true;
            } else {
                btnTab2.ForeColor = Color.White;
                btnTab2.BackColor = Color.FromArgb(36, 173, 142);

                btnTab1.ForeColor = Color.DimGray;
                btnTab1.BackColor = Color.FromArgb(240, 245, 253);

                label10.Visible = xPanel2.Visible = lbl_total.Visible = label6.Visible = true;
                if (isgj) {
                    lbl_sp_dw.Text = LangUtil.GetLanguageText("元/公斤");
                    lbl_cz_dw.Text = LangUtil.GetLanguageText("公斤");
                } else {
                    lbl_sp_dw.Text = LangUtil.GetLanguageText("元/斤");
                    lbl_cz_dw.Text = LangUtil.GetLanguageText("斤");
                    if (_frmScale != null && !string.IsNullOrEmpty(_frmScale._model.show_dw)) {
                        lbl_sp_dw.Text = LangUtil.GetLanguageText("元") + "/" + _frmScale._model.show_dw;
                        lbl_cz_dw.Text = _frmScale._model.show_dw;
                    }
                }
                _localBLL.SaveUIIni(new Ts_Local { bm = "nocode_flag_type", value = "1" });
                // When the scale converts units and its unit setting is "2", the per-unit price
                // label is hidden. save then forces the unit to 斤 in the same case.
                if (_frmScale != null && _frmScale._conver_units == "1" && _frmScale._unit == "2") {
                    lbl_sp_dw.Visible = false;
                }
            }

        }

        /// <summary>
        /// Closes any open FrmKeyboardNew. On the first call, a new keyboard opens even if one was
        /// just closed; on later calls, finding one open acts as a toggle-off. The new keyboard is
        /// centred horizontally and bottom-aligned over this form, then focus returns here.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e) {
            foreach (Form item in Application.OpenForms) {
                if (item is FrmKeyboardNew) {
                    item.Close();
                    if (!first)
                        return;
                    first = false;
                    break;
                }
            }
            this.frmKeyboard = new FrmKeyboardNew { StartPosition = FormStartPosition.Manual };
            int left = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            int top = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(left, top);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            TopMost = false;
            frmKeyboard.TopMost = true;

            this.Focus();
        }

        /// <summary>
        /// Marks the clicked unit button as selected, sets isgj and updates both unit labels.
        /// ShowScale calls this with the label it wants. When the scale has a last-used unit, that
        /// unit replaces 斤 in the labels. It ends by recomputing the subtotal under the new unit.
        /// </summary>
        private void lbl_cz_j_Click(object sender, EventArgs e) {
            if (sender.Equals(lbl_cz_j)) {
                lbl_cz_j._ForeColor = Color.White;
                lbl_cz_j._BackColor = Color.FromArgb(30, 180, 152);


                lbl_cz_gj._ForeColor = Color.Black;
                lbl_cz_gj._BackColor = Color.White;
                isgj = false;

                lbl_sp_dw.Text = LangUtil.GetLanguageText("元/斤");

                lbl_cz_dw.Text = LangUtil.GetLanguageText("斤");
                _localBLL.SaveUIIni(new Ts_Local { bm = " ", value = "斤" });

                // The scale's last unit is used only when ShowScale has set _frmScale.
                if (_frmScale != null && !string.IsNullOrEmpty(_frmScale.dw_last)) {
                    lbl_sp_dw.Text = LangUtil.GetLanguageText("元") + "/" + _frmScale.dw_last;
                    lbl_cz_dw.Text = _frmScale.dw_last;
                    _localBLL.SaveUIIni(new Ts_Local { bm = "nocode_dw", value = _frmScale.dw_last });
                }

            } else if (sender.Equals(lbl_cz_gj)) {
                lbl_cz_gj._ForeColor = Color.White;
                lbl_cz_gj._BackColor = Color.FromArgb(30, 180, 152);

                lbl_cz_j._ForeColor = Color.Black;
                lbl_cz_j._BackColor = Color.White;

                isgj = true;

                lbl_sp_dw.Text = LangUtil.GetLanguageText("元/公斤");
                lbl_cz_dw.Text = LangUtil.GetLanguageText("公斤");
                _localBLL.SaveUIIni(new Ts_Local { bm = "nocode_dw", value = "公斤" });

            }
            this.txtprice_TextChanged(null, null);
        }
        /// <summary>
        /// When identification is enabled, the link setting is not read from local settings, so the
        /// unit is chosen from the scale's last unit (斤 or 500g selects the 斤 button). When the
        /// scale is linked, dzc_zl_scale == 1 selects 斤 instead.
        /// </summary>
        public void ShowScale() {
            var sz = new IniUtil(PublicUtil.AiSettingIni);
            _enable_identify = sz.GetValue("parameter", "enable_identify");
            if (_enable_identify == "1") {
                decimal identify_qz_weight = decimal.Parse(sz.GetValue("parameter", "identify_qz_weight"));
            }
            else{
                _dzc_is_link = _localBLL.Get().FirstOrDefault(t => t.bm == "dzc_is_link")?.value;
            }
            if (_dzc_is_link == "1" || _enable_identify == "1") {

                _frmScale = nav.FrmScale;

                if (_dzc_is_link == "1") {
                    if (_frmScale._model.dzc_zl_scale == 1) {
                        lbl_cz_j_Click(lbl_cz_j, null);
                    }
                    else {
                        lbl_cz_j_Click(lbl_cz_gj, null);
                    }
                } else if(_enable_identify == "1")
                {
                    if (_frmScale.dw_last == "斤" || _frmScale.dw_last == "500g")
                    {
                        lbl_cz_j_Click(lbl_cz_j, null);
                    }
                    else
                    {
                        lbl_cz_j_Click(lbl_cz_gj, null);
                    }
                }
                int.TryParse(_localBLL.Get().FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out _dzc_is_read_wdzl);
                _dzc_realtime_show_zl = _localBLL.Get().FirstOrDefault(t => t.bm == "dzc_realtime_show_zl")?.value;
                _dzc_show_type = _localBLL.Get().FirstOrDefault(t => t.bm == "dzc_show_type")?.value;
                // Polls the scale about every 100 ms on a worker thread until this dialog is
                // closed and its handle is gone.
                Task.Run(() => {
                    while (!this.IsDisposed && this.IsHandleCreated) {
                        bool state = true;
                        decimal weight = _frmScale._weight;
                        // Controls may only be touched on the UI thread, so the read and write are
                        // marshalled with BeginInvoke. If the label text does not parse, TryParse
                        // leaves weight at 0, and 0 is shown. Writing txtwight.Text fires
                        // txtprice_TextChanged, so the subtotal follows the scale.
                        this.BeginInvoke(new MethodInvoker(() => {
                            decimal.TryParse(_frmScale.lblWeight.Text, out weight);
                            bool.TryParse(_frmScale.lblWeight.Tag.ToString(), out state);
                            this.txtwight.Text = weight.Digit(_sl_digit).ToString();
                        }));
                        System.Threading.Thread.Sleep(100);
                    }
                });
            }
        }

        /// <summary>
        /// Checks run in a fixed order: price present, weight present when visible, price numeric,
        /// price not negative. Each failure shows a message and returns with the dialog still open.
        /// If the product lookup fails or its data is not a product list, nothing is raised and the
        /// dialog stays open.
        /// </summary>
        private void save() {
            if (string.IsNullOrEmpty(txtprice.Text)) {
                using (var frm = new Messages("请输入价格", false)) {
                    frm.ShowDialog(this);
                }
                return;
            }
            if (txtwight.Visible && string.IsNullOrEmpty(txtwight.Text)) {
                using (var frm = new Messages("请输入重量", false)) {
                    frm.ShowDialog(this);
                }
                return;
            }
            decimal dj = 0;
            if (!decimal.TryParse(txtprice.Text, out dj)) {
                using (var frm = new Messages("单价输入有误", false)) {
                    frm.ShowDialog(this);
                }
                return;
            }
            if (dj < 0) {
                using (var frm = new Messages("单价不能小于0", false)) {
                    frm.ShowDialog(this);
                }
                return;
            }
            decimal sl = 1;
            var shop = new SearchGoodsBLL().NoCodeSale(dj.ToString());
            if (shop.Success) {
                List<Tb_Shopsp> sp = shop.Data as List<Tb_Shopsp>;
                if (sp != null) {
                    var model = sp.FirstOrDefault();
                    if (txtwight.Visible) {
                        if (!decimal.TryParse(txtwight.Text, out sl)) {
                            using (var frm = new Messages("重量有误", false)) {
                                frm.ShowDialog(this);
                            }
                            return;
                        }
                        sl = txtwight.Visible ? sl : 1;
                        if (sl < 0) {
                            using (var frm = new Messages("重量不能小于0", false)) {
                                frm.ShowDialog(this);
                            }
                            return;
                        }
                        // With kilograms chosen, the unit is 公斤. Otherwise the scale's display
                        // unit is used when it is set, falling back to 斤. flag_czfs marks the
                        // product as weighed (1) or by piece (0).
                        model.dw = isgj ? "公斤" : (_frmScale != null && !string.IsNullOrEmpty(_frmScale._model.show_dw) ? _frmScale._model.show_dw : "斤");
                        if (_frmScale != null && _frmScale._conver_units == "1" && _frmScale._unit == "2") {
                            model.dw = "斤";
                        }
                        model.flag_czfs = 1;
                    } else {
                        model.dw = "件";
                        model.flag_czfs = 0;
                    }


                    TransfEvent?.Invoke(sp.FirstOrDefault(), sl, dj);
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Returns without change when the subtotal is hidden, when either box is empty, or when
        /// either box does not parse. For example, price 12.5 and weight 0.8 give 10.0, which is
        /// then rounded with _je_digit after each input is rounded with its own digit setting.
        /// </summary>
        private void txtprice_TextChanged(object sender, EventArgs e) {
            if (!lbl_total.Visible) return;
            if (string.IsNullOrEmpty(txtprice.Text) || string.IsNullOrEmpty(txtwight.Text)) return;
            decimal dj = 0;
            decimal sl = 0;
            if (!decimal.TryParse(txtprice.Text, out dj)) return;
            if (txtwight.Visible && !decimal.TryParse(txtwight.Text, out sl)) return;
            sl = txtwight.Visible ? decimal.Parse(txtwight.Text) : 1;
            lbl_total.Text = (dj.Digit(_dj_digit) * sl.Digit(_sl_digit)).Digit(_je_digit).ToString();

        }
    }
}
