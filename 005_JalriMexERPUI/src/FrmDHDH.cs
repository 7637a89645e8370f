/*
 * Shows a dialog that lists purchase order heads so the user can pick one. Picking a grid row
 * raises SelectChanged with that Td_CgHead and closes the form. On load it fills the store combo
 * from Tb_ShopBLL, builds the supplier search box, applies any store and supplier presets from
 * TransParam, and runs the first query. LoadData reads the filters, calls Td_CgBLL.GetOrderHead on
 * a worker thread, parses the JSON page, filters and numbers the rows, and fills the grid. The
 * keyword button, store change and supplier actions each rerun LoadData, and all three BLL
 * properties must be set before the form loads.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.Utility;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public partial class FrmDHDH : FrmBase
    {
        /// <summary>
        /// Supplies order heads through GetOrderHead and order lines through GetBody; LoadData
        /// calls it from the first load on.
        /// </summary>
        public ITd_CgBLL Td_CgBLL { get; set; }

        /// <summary>
        /// Read once during Load to build the store combo's name-to-id items.
        /// </summary>
        public ITb_ShopBLL Tb_ShopBLL { get; set; }

        /// <summary>
        /// Source of the supplier list in the txtGYS dropdown, read when it is built and on each
        /// refresh.
        /// </summary>
        public ITb_GysBLL Tb_GysBLL { get; set; }




        /// <summary>
        /// Caller presets read in Load under the keys id_shop, id_gys and mc_gys; each value is
        /// turned into text with ToString, so a null value under a present key throws.
        /// </summary>
        public Dictionary<string, object> TransParam { get; set; } = new Dictionary<string, object>();

        /// <summary>
        /// Carries the chosen order head; subscribers must attach before the dialog is shown,
        /// because the form closes right after raising it.
        /// </summary>
        public delegate void SelectChangedHandle(Td_CgHead model);
        public event SelectChangedHandle SelectChanged;

        public FrmDHDH()
        {
            InitializeComponent();

            // SelectRow is wired before any rows exist; the grid stays empty until the first
            // LoadData at the end of Load.
            bodyPanel1.SelectRow += BodyPanel1_SelectRow;
            bodyPanel1.Fill<Td_CgHead>(new List<Td_CgHead>());
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void FrmDHDH_Load(object sender, EventArgs e)
        {
            // Default range runs from one month back to today; LoadData widens it to whole days by
            // appending 00:00:00 to the start and 23:59:59 to the end.
            this.headKDRQ1.Value = DateTime.Now.AddMonths(-1);
            this.headKDRQ2.Value = DateTime.Now;

            // If this call fails, or Data is not a shop list, Items keep their designer value of
            // null and no message is shown.
            BaseResult BaseResult = await Task.Run(() =>
            {
                return Tb_ShopBLL.GetList();
            });
            if (BaseResult.Success)
            {
                List<Tb_Shop> shops = BaseResult.Data as List<Tb_Shop>;
                if (shops != null)
                {
                    Dictionary<string, object> items = new Dictionary<string, object>();
                    // The blank first entry means "no store". A store name that appears twice
                    // keeps only its first store.
                    items.Add("", "");
                    foreach (Tb_Shop item in shops)
                    {
                        if (!items.ContainsKey(item.mc))
                            items.Add(item.mc, item.id);
                    }
                    // Keys are shop names shown to the user and values are shop ids, so
                    // txtDHMD.Value holds the id that LoadData compares with id_shop.
                    txtDHMD.Items = items;
                }
            }
            // The preset store is applied and the combo is then disabled, so the store filter
            // stays at the caller's choice for the whole life of the form.
            if (TransParam.ContainsKey("id_shop"))
            {
                txtDHMD.Value = TransParam["id_shop"].ToString();
            }
            txtDHMD.Enabled = false;

            // Built before the supplier presets are set, so the preset name and id are not
            // overwritten by the dropdown setup.
            InitTextGysInfo();

            // Tag holds the supplier id sent to the server, while Value holds the display name
            // that the client filter compares with gys_name.
            if (TransParam.ContainsKey("id_gys"))
            {
                txtGYS.Tag = TransParam["id_gys"].ToString();
            }
            if (TransParam.ContainsKey("mc_gys"))
            {
                txtGYS.Value = TransParam["mc_gys"].ToString();
            }
            LoadData();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private async void LoadData()
        {
            // Filter values are read here before Task.Run; _id_gys is the supplier name text, not
            // an id.
            string _keyword = txtKeyword.Value;
            DateTime _start_time = this.headKDRQ1.Value;
            DateTime _start_time_end = this.headKDRQ2.Value;
            string _id_gys = txtGYS.Value;
            var _id_shop = txtDHMD.Value == null ? "" : txtDHMD.Value.ToString();

            MaskPanel mask = new MaskPanel(this);
            Hashtable ht = new Hashtable();
            BaseResult queryResult = await Task.Run(() =>
            {
                // With the yyyy-MM-dd format both bounds become full-day timestamps, so a one-day
                // range covers every order created that day.
                ht.Add("start_time", _start_time.ToString(headKDRQ1.Format) + " 00:00:00");
                ht.Add("start_time_end", _start_time_end.ToString(headKDRQ2.Format) + " 23:59:59");
                ht.Add("keyword", _keyword);
                ht.Add("id_shop", _id_shop);
                // An unset Tag sends an empty string, meaning no supplier filter on the server.
                ht.Add("id_gys", txtGYS.Tag == null ? "" : txtGYS.Tag.ToString());

                ht.Add("sort", " rq_create desc");
                // Only one page is requested, so at most 100 orders are listed, newest rq_create
                // first. The keyword goes to the server, so an older order that matches it is found.
                ht.Add("page", 0);
                ht.Add("pagesize", 100);

                return Td_CgBLL.GetOrderHead(ht);
            });
            mask.Dispose();
            // Data is JSON text for a PageNavigateModel; only its Data list is used. A failed call
            // or null Data leaves the grid as it was.
            if (queryResult.Success && queryResult.Data != null)
            {
                var pageResult = JsonConvert.DeserializeObject<PageNavigateModel<List<Td_Jh_dd_1_QueryModel>>>(queryResult.Data.ToString());
                List<Td_CgHead> list1 = new List<Td_CgHead>();
                var query = pageResult.Data;

                // A null list clears the grid instead of keeping the previous rows.
                if (query == null)
                {
                    bodyPanel1.Fill<Td_CgHead>(list1);
                    return;
                }

                // The keyword, supplier and store filters run again on the client over the rows
                // returned; the server request sends the keyword as well. An empty keyword
                // matches every row that has at least one of dh, bz or jbr_name set, and rows
                // where all three are null are dropped.
                var a = query.Where(t => (t.dh != null && t.dh.Contains(_keyword)) || (t.bz != null && t.bz.Contains(_keyword)) || (t.jbr_name != null && t.jbr_name.Contains(_keyword))).ToList();
                if (!string.IsNullOrEmpty(_id_gys))
                {
                    // Exact, case-sensitive match of the typed or picked supplier name against
                    // gys_name.
                    a = a.Where(t => t.gys_name == _id_gys).ToList();
                }
                if (!string.IsNullOrEmpty(_id_shop))
                {
                    a = a.Where(t => t.id_shop == _id_shop).ToList();
                }
                // xh numbers rows from 1 after filtering, so three remaining rows show 1, 2 and 3.
                int i = 0;
                foreach (var item in a)
                {
                    i++;
                    // flag_sh of 1 shows as audited and any other value as unaudited; je_pay
                    // copies je_mxtotal, and id_bill_origin is set to this order's own id.
                    list1.Add(new Td_CgHead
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
                    });
                }

                bodyPanel1.Fill<Td_CgHead>(list1);
            }
        }

        private void TxtGys_ButtonClick(object sender, EventArgs e)
        {
            // The resolved FrmGys is shown modally and disposed when it closes; a pick in it
            // arrives at FrmGys_SelectChanged.
            using (var frmGys = AutoFac.Resolve<FrmGys>())
            {
                frmGys.SelectChanged += FrmGys_SelectChanged;
                frmGys.ShowDialog(this);
            }
        }

        private void FrmGys_SelectChanged(Tb_Gys model)
        {
            // Name and id are set together so the server id filter and the client name filter
            // refer to the same supplier.
            this.txtGYS.Value = model.mc;
            this.txtGYS.Tag = model.id;
            LoadData();
        }


        #region 供应商设置填充
        /// <summary>
        /// 填充供应商设置
        /// </summary>
        private void InitTextGysInfo()
        {
            txtGYS.DropDownMenu.Width = 650;
            txtGYS.DropDownMenu.MenuWidth = 650;
            txtGYS.Dgv.AllowUserToResizeRows = false;
            txtGYS.DropDownMenu.CallBackColumns = "Id,名称";
            txtGYS.DropDownMenu.KeyWordsFilter = "名称,zjm";
            // The returned table may still be empty; its rows are added later in the DoWorkAsync
            // callback.
            DataTable dt = GetGysInfoTable();

            txtGYS.Dgv.DataSource = dt;
            // Column 0 is Id; zjm is hidden but still used by KeyWordsFilter for matching typed
            // text.
            txtGYS.Dgv.Columns[0].Visible = false;
            txtGYS.Dgv.Columns["zjm"].Visible = false;
            txtGYS.Dgv.Dock = DockStyle.Fill;

            txtGYS.DropDownMenu.RowFilterVisible = true;
            txtGYS.DropDown.btnAdd.Width = 48;
            txtGYS.DropDown.btnRefresh.Visible = false;
            txtGYS.DropDown.btnRefresh.Width = 48;
            txtGYS.DropDown.panelBottom.Visible = false;
            txtGYS.DropDown.tbLayout.RowCount = 1;
            txtGYS.DropDown.Height = txtGYS.Dgv.Height;

            // After a menu action, focus moves on with a Tab key press and the order list is
            // reloaded.
            txtGYS.DropDownMenu.NextTodoAction = k =>
            {
                SendKeys.SendWait("{Tab}");
                LoadData();
                return "";
            };
            // Reopens the menu filtered by the current text and reloads orders using the current
            // Tag.
            txtGYS.SearchClick += (e, v) =>
            {
                txtGYS.DropDownMenu.CloseMenu();
                txtGYS.DropDownMenu.OpenMenu(txtGYS.Value);
                LoadData();
                txtGYS.Focus();
            };
            // A dropdown pick updates name and id, closes the menu and reloads.
            txtGYS.DropDown.SelectChanged += data =>
            {
                txtGYS.Value = data.Text;
                txtGYS.Tag = data.Id;

                txtGYS.DropDownMenu.Menu.Close();
                txtGYS.Focus();
                LoadData();
            };
            // Closing because another dropdown opens also reloads, while CloseOtherEvent below
            // only closes the menu.
            txtGYS.CloseOtherDropDown = () =>
            {
                txtGYS.DropDownMenu.CloseMenu();
                LoadData();
            };
            txtGYS.DropDownMenu.CloseOtherEvent += () =>
            {
                txtGYS.DropDownMenu.CloseMenu();
            };
            txtGYS.DropDown.UpdateEvent += () =>
            {
                DataTable dt = GetGysInfoTable();

                // Clearing DataSource first makes the grid rebind to the new table; column headers
                // are hidden only on refresh.
                txtGYS.Dgv.DataSource = null;
                txtGYS.Dgv.DataSource = dt;
                txtGYS.Dgv.Columns[0].Visible = false;
                // After a refresh zjm is hidden, as in the first build.
                txtGYS.Dgv.Columns["zjm"].Visible = false;
                txtGYS.Dgv.ColumnHeadersVisible = false;

                txtGYS.DropDownMenu.RowFilterVisible = true;
                txtGYS.DropDown.btnAdd.Width = 48;
                txtGYS.DropDown.btnRefresh.Width = 48;
            };
        }

        /// <summary>
        /// 获取供应商设置基本信息表结构
        /// </summary>
        /// <returns></returns>
        private DataTable GetGysInfoTable()
        {
            // The column order must match the value array passed to LoadDataRow below.
            DataTable dt = new DataTable();
            dt.Columns.Add("Id");
            dt.Columns.Add("编码");
            dt.Columns.Add("名称");
            dt.Columns.Add("zjm");
            dt.Columns.Add("联系电话");
            dt.Columns.Add("公司电话");
            dt.Columns.Add("地址");

            this.DoWorkAsync(res =>
            {
                res = GetGysInfo();
                return res;
            }, res =>
            {
                if (res.Success)
                {
                    List<Tb_Gys> results = res.Data as List<Tb_Gys>;
                    if (results != null && results.Count > 0)
                    {
                        results.ForEach(t =>
                        {
                            // With no primary key set, LoadDataRow appends a new row for each
                            // supplier, and true marks those rows as accepted.
                            dt.LoadDataRow(new string[] { t.id.ToString(), t.bm, t.mc, t.zjm, t.tel, t.companytel, t.address }, true);
                        });
                    }
                }
            }, HasMask: true);

            return dt;
        }

        /// <summary>
        /// 加载供应商设置
        /// </summary>
        private BaseResult GetGysInfo(Hashtable ht = null)
        {
            // A null ht is passed to GetList as is, and the result goes back unchanged.
            return Tb_GysBLL.GetList(ht);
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
            this.Close();
        }

        private void BodyPanel1_SelectRow(object obj)
        {
            // Only a row bound to a Td_CgHead counts; the supplier menu is closed so it does not
            // stay open after the form closes.
            if (obj is DataGridViewRow dr)
            {
                if (dr.DataBoundItem is Td_CgHead model)
                {
                    SelectChanged?.Invoke(model);
                    this.txtGYS.DropDownMenu.CloseMenu();
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Fetches an order's lines by id into the local _querys list; a null model sends a null
        /// id, and a failed call leaves the list empty.
        /// </summary>
        private async void LoadBodyData(Td_CgHead model)
        {
            MaskPanel mask = new MaskPanel(this);
            Hashtable ht = new Hashtable();
            List<Td_CgBody> _querys = new List<Td_CgBody>();
            BaseResult queryResult = await Task.Run(() =>
            {
                ht.Add("id", model?.id);
                return Td_CgBLL.GetBody(ht);
            });
            mask.Dispose();

            _querys.Clear();
            if (queryResult.Success)
            {
                List<Td_CgBody> list1 = queryResult.Data as List<Td_CgBody>;
                if (list1 != null)
                {
                    _querys = list1;
                }
            }
        }
    }
}
