/*
 * Event handlers for the general settings form. A hotkey shows or hides a hidden panel. A payment
 * picker writes names into a text box and ids into its Tag. Label clicks step the begin and end
 * hours and minutes. Checkboxes swap their check images and show dependent controls. A face-pay
 * device is registered on a background task behind a mask. A product picker saves the
 * auto-print-label list and an all-products flag to local settings.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Utility;

namespace UI
{
  public partial class FrmSettingGeneral : FormBase
  {
    /// <summary>
    /// Ctrl+F5 toggles flp_tsyw only when flag_special_business is "1", and scrolls the panel into
    /// view only when it becomes visible; the key is still handed to the base so other shortcuts
    /// keep working.
    /// </summary>
    protected override bool ProcessCmdKey (ref Message msg, Keys keyData)
    {
      if (keyData == (Keys.F5 | Keys.Control) && BLL.BaseBLL.flag_special_business == "1") {
        flp_tsyw.Visible = !flp_tsyw.Visible;
        if (flp_tsyw.Visible) {
          container.ScrollControlIntoView(flp_tsyw);
        }
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }




    /// <summary>
    /// 选择支付方式
    /// </summary>
    private void btn_noupload_pays_Click (object sender, EventArgs e)
    {
      // The ids stored in the Tag by an earlier pick are passed back so the picker can start from
      // them; an empty string is passed when nothing was picked yet.
      using (FrmPaySelect ff = new FrmPaySelect(txt_noupload_pays.Tag != null ? txt_noupload_pays.Tag.ToString() : "")) {
        // The callback rebuilds both strings from scratch, each entry followed by a comma, so
        // picking A then B gives "A,B," as text and the matching ids, in the same order, in Tag.
        ff.TransfEvent += new FrmPaySelect.TransfDelegate((select_pays) => {
          System.Text.StringBuilder sb_mc = new System.Text.StringBuilder();
          System.Text.StringBuilder sb_id = new System.Text.StringBuilder();
          select_pays.ForEach((a) => {
            sb_mc.Append(a.mc + ",");
            sb_id.Append(a.id + ",");
          });
          txt_noupload_pays.Text = sb_mc.ToString();
          txt_noupload_pays.Tag = sb_id.ToString();
        }
        );
        ff.ShowDialog(this);
      }
    }


    /// <summary>
    /// 开始时间小时分钟上调下调
    /// </summary>
    private void lbl_btime_up_Click (object sender, EventArgs e)
    {
      // One handler serves both the up and down labels, told apart by sender; the minute box
      // changes only when it has focus, otherwise the hour box changes.
      if (sender.Equals(lbl_btime_up)) {
        if (time_b_mm.Focused) {
          int b_mm;
          // Text that does not parse counts as 0, so an up click on it gives "01".
          int.TryParse(time_b_mm.Text, out b_mm);
          b_mm++;
          // Values never wrap: an up click at 59 minutes or 23 hours leaves the text as it is.
          if (b_mm > 59) {
            return;
          }
          // PadLeft keeps two digits, so 7 becomes "07".
          time_b_mm.Text = b_mm.ToString().PadLeft(2, '0');
        } else {
          int b_hh;
          int.TryParse(time_b_hh.Text, out b_hh);
          b_hh++;
          if (b_hh > 23) {
            return;
          }
          time_b_hh.Text = b_hh.ToString().PadLeft(2, '0');
        }

      } else {
        if (time_b_mm.Focused) {
          int b_mm;
          int.TryParse(time_b_mm.Text, out b_mm);
          b_mm--;
          // A down click at 00 leaves the text unchanged.
          if (b_mm < 0) {
            return;
          }
          time_b_mm.Text = b_mm.ToString().PadLeft(2, '0');
        } else {
          int b_hh;
          int.TryParse(time_b_hh.Text, out b_hh);
          b_hh--;
          if (b_hh < 0) {
            return;
          }
          time_b_hh.Text = b_hh.ToString().PadLeft(2, '0');
        }

      }
    }

    /// <summary>
    /// 结束时间小时分钟上调下调
    /// </summary>
    private void lbl_etime_up_Click (object sender, EventArgs e)
    {
      // Steps the end-time boxes with the same focus rule and the same 0–23 and 0–59 limits as the
      // begin-time handler.
      if (sender.Equals(lbl_etime_up)) {
        if (time_e_mm.Focused) {
          int e_mm;
          int.TryParse(time_e_mm.Text, out e_mm);
          e_mm++;
          if (e_mm > 59) {
            return;
          }
          time_e_mm.Text = e_mm.ToString().PadLeft(2, '0');
        } else {
          int e_hh;
          int.TryParse(time_e_hh.Text, out e_hh);
          e_hh++;
          if (e_hh > 23) {
            return;
          }
          time_e_hh.Text = e_hh.ToString().PadLeft(2, '0');
        }

      } else {
        if (time_e_mm.Focused) {
          int e_mm;
          int.TryParse(time_e_mm.Text, out e_mm);
          e_mm--;
          if (e_mm < 0) {
            return;
          }
        time_e_mm.Text = e_mm.ToString().PadLeft(2, '0');
      } else {
          int e_hh;
          int.TryParse(time_e_hh.Text, out e_hh);
          e_hh--;
          if (e_hh < 0) {
            return;
          }
          time_e_hh.Text = e_hh.ToString().PadLeft(2, '0');
        }
      }
    }

    /// <summary>
    /// Checking raises the panel height from 130 to 195 to show the four device rows and scrolls it
    /// into view; unchecking shrinks it and hides them.
    /// </summary>
    private void cb_wx_facepay_start_CheckedChanged (object sender, EventArgs e)
    {
      CheckBox cb = sender as CheckBox;
      if (cb.Checked) {
        cb.Image = global::UI.Properties.Resources.check_on;
        flp_wxfacepay.Height = 195;
        panel_wxfacepay_devicesn.Visible = true;
        panel_wxfacepay_mch.Visible = true;
        panel_wxfacepay_mac.Visible = true;
        panel_wxfacepay_xh.Visible = true;
        container.ScrollControlIntoView(flp_wxfacepay);
      } else {
        cb.Image = global::UI.Properties.Resources.check_off;
        flp_wxfacepay.Height = 130;
        panel_wxfacepay_devicesn.Visible = false;
        panel_wxfacepay_mch.Visible = false;
        panel_wxfacepay_mac.Visible = false;
        panel_wxfacepay_xh.Visible = false;
      }
    }

    private async void btn_wx_facepay_Verify_Click (object sender, EventArgs e)
    {
      // Registration is skipped while face pay is not enabled.
      if (!cb_wx_facepay_start.Checked) {
        return;
      }
      string id_mch = txt_wx_facepay_mch.Text.Trim();
      string mac = txt_wx_facepay_mac.Text;
      string xh = cb_wx_facepay_xh.SelectedValue.ToString();
      string brand = "CY";
      // An empty merchant number shows a message and returns before any request is built.
      if (string.IsNullOrEmpty(id_mch)) {
        using (new Messages("超赢商户号不可为空", true, false, null, null, 5, true)) {
        }
        return;
      }
      // The os and wxbrand values are fixed; only the merchant number, mac and model come from the
      // form.
      Hashtable ht = new Hashtable() { { "id_mch", id_mch }, { "mac", mac }, { "os", "W" }, { "wxbrand", brand }, { "wxmodel", xh } };
      // The mask covers the form while Regist runs on the thread pool, so the UI thread stays
      // free; it is disposed once the await resumes.
      MaskPanel mask = new MaskPanel(this, 10, true, null);
      Model.BaseResult br = new Model.BaseResult();

      br = await Task.Run(() => {
        br = new BLL.WxFacePayBLL().Regist(ht);
        return br;
      });
      mask.Dispose();
      // The device serial is filled in only on success with data; otherwise the existing text
      // stays.
      if (br.Success && br.Data != null) {
        txt_wx_facepay_devicesn.Text = br.Data.ToString();
      }
    }

    /// <summary>
    /// The product-list button is shown only while automatic label printing is checked.
    /// </summary>
    private void ck_base_auto_printlable_CheckedChanged (object sender, EventArgs e)
    {
      CheckBox cb = sender as CheckBox;
      if (cb.Checked) {
        cb.Image = global::UI.Properties.Resources.check_on;
        this.btn_base_auto_printlable_sp.Visible = true;
      } else {
        cb.Image = global::UI.Properties.Resources.check_off;
        this.btn_base_auto_printlable_sp.Visible = false;
      }
    }

    private void btn_base_auto_printlable_sp_Click (object sender, EventArgs e)
    {
      BLL.Ts_AutoPrintLable_SpBLL blll = new BLL.Ts_AutoPrintLable_SpBLL();
      var sps = blll.GetList();
      // A missing setting or any value other than "0" counts as printing labels for all products.
      bool isdefaultsp = new BLL.Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "auto_printlable_allsp")?.value != "0";
      System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
      // The saved product ids are passed to the picker as its current selection.
      sps.ForEach(a => {
        ids.Add(a.id);
      });
      using (FrmShopspList ff = new FrmShopspList(ids, true, false, false, false, isdefaultsp)) {
        if (ff.ShowDialog(this) == DialogResult.OK) {
          System.Collections.Generic.List<Model.Ts_AutoPrintLable_Sp> autoPrintLable_Sps = new System.Collections.Generic.List<Model.Ts_AutoPrintLable_Sp>();
          // When all products are chosen, an empty list is saved and the flag alone decides.
          if (!ff._Isdefaultall) {
            ff._listsptj2.ForEach(a => {
              autoPrintLable_Sps.Add(new Model.Ts_AutoPrintLable_Sp() { id = a.id, id_sp = a.id_sp });
            });
          }
          // The all-products flag is written as "1" or "0" before the product list is saved.
          new BLL.Ts_LocalBLL().Add(new Model.Ts_Local() { bm = "auto_printlable_allsp", value = ff._Isdefaultall ? "1" : "0" });
          blll.Add(autoPrintLable_Sps);
        }
      }
    }
    #region 设计器

    private void footer_Paint (object sender, PaintEventArgs e)
    {

    }

    /// <summary>
    /// Disposes the designer components, when there are any, before the base form.
    /// </summary>
    protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    #endregion
  }
}
