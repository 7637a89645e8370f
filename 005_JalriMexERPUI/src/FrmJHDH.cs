/*
 * A picker dialog that lists purchase-order heads and hands the one the user picks back to the
 * caller. On load it fills the shop combo through Tb_ShopBLL, applies any shop and supplier ids
 * found in TransParam, and queries the orders. LoadData sends the date range, keyword and ids to
 * Td_CgBLL.GetOrderHead on a worker thread, filters the returned page again locally and maps each
 * row to a Td_CgHead for the grid. Picking a supplier, changing the shop value or pressing the
 * keyword button reloads the list. Selecting a grid row raises SelectChanged and closes the form,
 * so callers must set both BLL properties and TransParam before the form loads.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public partial class FrmJHDH :FrmBase
    {
        /// <summary>
        /// Signature of SelectChanged; it receives the Td_CgHead bound to the chosen grid row.
        /// </summary>
        public delegate void SelectChangedHandle(Td_CgHead model);
        public ITd_CgBLL Td_CgBLL { get; set; }
        public ITb_ShopBLL Tb_ShopBLL { get; set; }
        /// <summary>
        /// Keys read on load: "id_shop" becomes the shop combo value, and "id_gys" becomes
        /// txtGYS.Tag, which LoadData sends as the supplier id. Both values go through ToString.
        /// </summary>
        public Dictionary<string, object> TransParam { get; set; } = new Dictionary<string, object>();
        public event SelectChangedHandle SelectChanged;
        public FrmJHDH()
        {
            InitializeComponent();
            // The handler is attached before the first Fill, and the grid starts with an empty
            // list until FrmJHDH_Load runs the first query.
            bodyPanel1.SelectRow += BodyPanel1_SelectRow;
            bodyPanel1.Fill(new List<Td_CgHead>());
        }
        private async void FrmJHDH_Load(object sender, EventArgs e)
        {
            // The default range runs from one month ago to today; LoadData widens both ends to
            // whole days.
            headKDRQ1.Value = DateTime.Now.AddMonths(-1);
            headKDRQ2.Value = DateTime.Now;
            // The shop list is fetched on the thread pool, and the code after the await goes on to
            // update the combo.
            var ret_shop = await Task.Run(() =>
            {
                return Tb_ShopBLL.GetList(null);
            });
            if (ret_shop.Success)
            {
                var dataList = ret_shop.Data as List<Tb_Shop>;
                if (dataList != null)
                {
                    // The leading empty entry lets the shop combo show "all shops". An empty value
                    // means LoadData skips the id_shop filter. When two shops share the same mc,
                    // only the first one is listed.
                    Dictionary<string, object> dic = new Dictionary<string, object> { { "", "" } };
                    foreach (var item in dataList)
                    {
                        if (!dic.ContainsKey(item.mc))
                        {
                            dic.Add(item.mc, item.id);
                        }
                    }
                    txtDHMD.Items = dic;
                }
            }
            if (TransParam.ContainsKey("id_shop"))
            {
                txtDHMD.Value = TransParam["id_shop"].ToString();
            }
            // The combo is disabled whether or not id_shop was given, so the shop filter comes
            // only from TransParam or stays at the empty entry.
            txtDHMD.Enabled = false;
            if (TransParam.ContainsKey("id_gys"))
            {
                // The id goes into Tag, not Value, so the box shows no supplier name. The server
                // still filters by this id, while the local gys_name filter is skipped because
                // Value is empty.
                txtGYS.Tag = TransParam["id_gys"].ToString();
            }
            LoadData();
        }
        /// <summary>
        /// Being async void, each call returns at its first await. Calls made in quick succession
        /// can overlap, and whichever finishes last fills the grid.
        /// </summary>
        private async void LoadData()
        {
            // The control values are read here, before the work moves off the UI thread.
            var txtKeyword1 = txtKeyword.Value;
            var txtKeyword2 = headKDRQ1.Value;
            var txtKeyword3 = headKDRQ2.Value;
            var txtKeyword4 = txtGYS.Value;
            var txtKeyword5 = txtDHMD.Value?.ToString() ?? "";

            MaskPanel mask = new MaskPanel(this);
            Hashtable ht = new Hashtable();
            var ret_cg = await Task.Run(() =>
            {
                // A day D in the Format pattern is sent as "D 00:00:00" for the start and "D
                // 23:59:59" for the end, so both end days are fully included.
                ht.Add("start_time", txtKeyword2.ToString(headKDRQ1.Format) + " 00:00:00");
                ht.Add("start_time_end", txtKeyword3.ToString(headKDRQ2.Format) + " 23:59:59");
                ht.Add("keyword", txtKeyword1);
                ht.Add("id_shop", txtKeyword5);
                ht.Add("id_gys", txtGYS.Tag == null ? "" : txtGYS.Tag.ToString());
                ht.Add("sort", " rq_create desc");
                // Only one page of up to 100 orders, newest first, is requested. The keyword goes
                // to the server, so an older order that matches it is found; the keyword,
                // supplier-name and shop filters below run again on that page.
                ht.Add("page", 0);
                ht.Add("pagesize", 100);

                return Td_CgBLL.GetOrderHead(ht);
            });
            mask.Dispose();
            if (ret_cg.Success && ret_cg.Data != null)
            {
                // The result Data is a JSON string holding a paged list, and it is deserialized
                // into that page model.
                PageNavigateModel<List<Td_Jh_dd_1_QueryModel>> pageNavigateModel =
                    Newtonsoft.Json.JsonConvert.DeserializeObject<PageNavigateModel<List<Td_Jh_dd_1_QueryModel>>>(ret_cg.Data.ToString());

                List<Td_CgHead> list = new List<Td_CgHead>();
                if (pageNavigateModel.Data == null)
                {
                    bodyPanel1.Fill(list);
                    return;
                }

                // Client-side keyword filter over the rows the server returned. With an empty
                // keyword, Contains("") is true, so every row passes. A null dh, bz or jbr_name
                // is treated as empty.
                var listLog = pageNavigateModel.Data.Where(t => (t.dh ?? "").Contains(txtKeyword1) || (t.bz ?? "").Contains(txtKeyword1) || (t.jbr_name ?? "").Contains(txtKeyword1)).ToList();
                // The supplier name must match exactly. It is set only when a supplier was chosen
                // through FrmGys.
                if (!string.IsNullOrEmpty(txtKeyword4))
                {
                    listLog = listLog.Where(t => t.gys_name == txtKeyword4).ToList();
                }
                if (!string.IsNullOrEmpty(txtKeyword5))
                {
                    listLog = listLog.Where(t => t.id_shop == txtKeyword5).ToList();
                }
                // xh numbers the rows from 1 after filtering, so three surviving rows get "1", "2"
                // and "3" with no gaps.
                int i = 0;
                foreach (var item in listLog)
                {
                    i++;
                    // mc_sh reads "审核" only when flag_sh is 1. je_pay copies je_mxtotal, and
                    // id_bill_origin takes the order's own id.
                    Td_CgHead model = new Td_CgHead
                    {
                        xh = i.ToString(),
                        mc_sh = item.flag_sh == 1 ? "审核" : "未审核",
                        dh = item.dh,
                        dh_origin = item.dh_origin,
                        mc_shop = item.shop_name,
                        mc_gys = item.gys_name,
                        mc_jbr = item.jbr_name,
                        je_mxtotal = item.je_mxtotal,
                        bz = item.bz,
                        id_jbr = item.id_jbr,
                        rq_create = item.rq_create,
                        id_create = item.id_create,
                        flag_cancel = item.flag_cancel,
                        flag_sh = item.flag_sh,
                        id = item.id,
                        je_pay = item.je_mxtotal,
                        id_shop = item.id_shop,
                        id_gys = item.id_gys,
                        rq = item.rq,
                        id_bill_origin = item.id,
                        bm_djlx_origin = item.bm_djlx_origin
                    };
                    list.Add(model);
                }
                bodyPanel1.Fill(list);

            }
        }
        #region 供应商
        private void TxtGys_ButtonClick(object sender, EventArgs e)
        {
            using (var frm = AutoFac.Resolve<FrmGys>())
            {
                // The handler is attached before the dialog opens. A pick stores the name in Value
                // and the id in Tag, then reloads; the using block disposes the dialog after it
                // closes.
                frm.SelectChanged += model =>
                {
                    txtGYS.Value = model.mc;
                    txtGYS.Tag = model.id;
                    LoadData();
                };
                frm.ShowDialog(this);
            }
        }
        #endregion
        private void TxtDHMD_TextValueChanged(object sender, ComboBoxEx.TextChangeEventArgs e)
        {
            LoadData();
        }
        private void TextBoxEx1_ButtonClick(object sender, EventArgs e)
        {
            LoadData();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Only a row whose bound item is a Td_CgHead raises SelectChanged. The event fires before
        /// Close, so subscribers run while this form is still open.
        /// </summary>
        private void BodyPanel1_SelectRow(object obj)
        {
            DataGridViewRow dgvr = obj as DataGridViewRow;
            if (dgvr != null)
            {
                Td_CgHead model = dgvr.DataBoundItem as Td_CgHead;
                if (model != null)
                {
                    SelectChanged?.Invoke(model);
                    Close();
                }
            }
        }
        /// <summary>
        /// Detail rows for a head come from GetBody, keyed by "id", and a null model sends a null
        /// id. A failed result or data that is not a List&lt;Td_CgBody&gt; leaves _querys empty.
        /// </summary>
        private async void LoadBodyData(Td_CgHead model)
        {
            //获取单据数据
            MaskPanel mask = new MaskPanel(this);
            Hashtable ht = new Hashtable();
            var ret = await Task.Run(() =>
            {
                ht.Add("id", model?.id);
                return Td_CgBLL.GetBody(ht);
            });
            mask.Dispose();
            List<Td_CgBody> _querys = new List<Td_CgBody>();
            _querys.Clear();
            if (ret.Success)
            {
                var list = ret.Data as List<Td_CgBody>;
                if (list != null)
                {
                    _querys = list;
                }
            }
        }
    }

}
