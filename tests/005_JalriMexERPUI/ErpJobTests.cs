using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using JalriMex.ERP.BLL;
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.UI;
using JalriMex.ERP.Utility;
using Xunit;
using Forms = System.Windows.Forms;

namespace Tests.Erp
{
    /// <summary>
    /// The ERP's jobs through its own business classes, against the stand-in server on 127.0.0.1:18080 (started by
    /// the test run): one signed-in session and a first data download, then each job's save, list and state changes.
    /// </summary>
    public class ErpJobTests
    {
        /// <summary>
        /// One lock shared by Bll and Feed. Feed calls Bll while holding it, which lock allows
        /// because the same thread may re-enter it.
        /// </summary>
        static readonly object gate = new object();
        /// <summary>
        /// Set only after every setup step has passed. If sign-in fails the assertion throws, open
        /// stays false, and the next call tries again.
        /// </summary>
        static bool open;
        /// <summary>
        /// Time of day to the millisecond, nine digits: 14:03:07.123 gives 140307123, so a prefixed
        /// code such as '29' + Tag has 11 digits.
        /// </summary>
        static readonly string Tag = DateTime.Now.ToString("HHmmssfff");

        static T Bll<T>()
        {
            lock (gate)
            {
                // Setup order: server URL, database upgrade, sign-in with the MD5 of the password,
                // then a first download into the local database.
                if (!open)
                {
                    BaseBLL._SSOURL = "http://127.0.0.1:18080";
                    AutoFac.Resolve<IDbUpdateBLL>().Update();
                    var login = AutoFac.Resolve<IAccountBLL>().Login(new Hashtable { { "username", "admin" }, { "password", EncryptUtil.Md5("admin123") } });
                    Assert.True(login.Success, string.Join(";", login.Message));
                    // GetOne is called on the test thread with a fresh worker object that allows
                    // progress reports.
                    AutoFac.Resolve<IDataSyncBLL>().GetOne(new BackgroundWorker { WorkerReportsProgress = true });
                    open = true;
                }
            }
            // Resolved outside the lock, once setup is done.
            return AutoFac.Resolve<T>();
        }

        /// <summary>
        /// Null when the list is empty or Data is not a list of goods.
        /// </summary>
        static Tb_Shopsp Goods(string barcode) => Bll<ITb_ShopspBLL>().GetList(new Hashtable { { "barcode", barcode } }).Data is List<Tb_Shopsp> l ? l.FirstOrDefault() : null;

        /// <summary>
        /// First supplier with flag_delete 0; First fails the test when there is none.
        /// </summary>
        static string Supplier() => ((IEnumerable<Tb_Gys>)Bll<ITb_GysBLL>().GetList(new Hashtable { { "flag_delete", 0 } }).Data).First().id;

        /// <summary>
        /// Stock of one goods id, converted from whatever GetKC returns as Data.
        /// </summary>
        static decimal Stock(Tb_Shopsp sp) => Convert.ToDecimal(Bll<ITb_ShopspBLL>().GetKC(new Hashtable { { "id_sp", sp.id } }).Data);

        /// <summary>
        /// Fails with the joined messages so the reason shows in the test output.
        /// </summary>
        static void Ok(BaseResult r) => Assert.True(r.Success, string.Join(";", r.Message));

        [Fact]
        public void Item_is_added_changed_listed_and_deleted_on_the_server()
        {
            var sp = Bll<ITb_ShopspBLL>();
            // The '29' prefix keeps this barcode apart from the codes of the other tests, which
            // use '20' to '28'.
            string code = "29" + Tag;
            var fl = ((List<Tb_Spfl>)sp.Get_Spfl().Data).First();
            var vo = new Tb_Shopsp_Add_Temp_1 { barcode = code, bm = "T" + Tag, mc = "测试饼干" + Tag, zjm = "CSBG", id_spfl = fl.id, dw = "袋", dj_ls = 8.8m, dj_jh = 5.5m, flag_czfs = 0, flag_state = 1, flag_type = 1 };
            // Adds with no package sizes and an empty barcode list; the new item must show its
            // category's name in the item list.
            Ok(sp.AddShopsp(vo, new List<Tb_Shopsp_DBZ>(), null, null, new List<Tb_Sp_BarcodeList>()));
            var item = ((List<Tb_ShopSPList>)sp.GetItemList(new Hashtable { { "barcode", code } }).Data).Single();
            Assert.Equal(fl.mc, item.spfl_name);

            // A second add of the same value object is refused with the duplicate-barcode message.
            var again = sp.AddShopsp(vo, new List<Tb_Shopsp_DBZ>(), null, null, new List<Tb_Sp_BarcodeList>());
            Assert.False(again.Success);
            Assert.Equal("条码[" + code + "]已存在", again.Message[0]);

            // Modify needs the server id read from the list. The name gets a suffix, and Goods
            // must then return the new name.
            vo.id = item.id;
            vo.mc += "改";
            Ok(sp.ModifyShopsp(vo, new List<Tb_Shopsp_DBZ>(), null, null, new List<Tb_Sp_BarcodeList>()));
            Assert.Equal(vo.mc, Goods(code).mc);

            // Delete by id together with its stock id; the barcode then lists nothing.
            Ok(sp.DeleteShopsp(new Tb_Shopsp { id = item.id, id_kcsp = item.id_kcsp, flag_delete = 1 }));
            Assert.Empty((List<Tb_ShopSPList>)sp.GetItemList(new Hashtable { { "barcode", code } }).Data);
        }

        /// <summary>建一个商品并打开商品资料列表(FrmSPZL), 等它列出这个商品</summary>
        static FrmSPZL GoodsList(string code, out Forms.DataGridView dgv)
        {
            // Same add as in the item test, with code 'D' + code and a fixed name prefix.
            var sp = Bll<ITb_ShopspBLL>();
            Ok(sp.AddShopsp(new Tb_Shopsp_Add_Temp_1 { barcode = code, bm = "D" + code, mc = "删除商品" + code, zjm = "SCSP", id_spfl = ((List<Tb_Spfl>)sp.Get_Spfl().Data).First().id, dw = "袋", dj_ls = 8.8m, dj_jh = 5.5m, flag_czfs = 0, flag_state = 1, flag_type = 1 },
                new List<Tb_Shopsp_DBZ>(), null, null, new List<Tb_Sp_BarcodeList>()));
            // tb_shopsp is downloaded so the local copy holds the new item before the list window
            // loads.
            Bll<IDataSyncBLL>().Get(null, null, "tb_shopsp");
            var frm = AutoFac.Resolve<FrmSPZL>();
            // out dgv and the local grid both refer to the inner grid of Dgv_SPList. The lambda
            // below uses the local because an out parameter cannot be captured.
            var grid = dgv = ((DataGridViewEx)frm.Controls.Find("Dgv_SPList", true)[0]).dgv;
            // Zero opacity keeps the window out of sight while it loads.
            frm.Opacity = 0;
            frm.Show();
            // Returns only after the grid lists the new item.
            Until(() => GoodsRow(grid, code) != null);
            return frm;
        }

        /// <summary>
        /// Rows bound to other types give null and do not match.
        /// </summary>
        static Forms.DataGridViewRow GoodsRow(Forms.DataGridView dgv, string code) => dgv.Rows.Cast<Forms.DataGridViewRow>().FirstOrDefault(r => (r.DataBoundItem as Tb_ShopSPList)?.barcode == code);

        [Fact]
        public void Goods_list_deletes_the_checked_goods()
        {
            string code = "23" + Tag;
            // Answer confirms the delete box. The two using blocks end in reverse order, so the
            // timer is disposed before the form.
            using (var frm = GoodsList(code, out var dgv))
            using (Answer())
            {
                // Commits any pending cell edit before the bound item is changed in code.
                dgv.EndEdit();
                // 勾选这一行
                ((Tb_ShopSPList)GoodsRow(dgv, code).DataBoundItem).check = true;
                // Row count before deleting, to check that exactly one row goes.
                int rows = dgv.Rows.Count;
                // 菜单的删除(F6), 确认框点确定
                ((Forms.Button)frm.Controls.Find("btnDelete", true)[0]).PerformClick();
                // No Until here: the row must be gone once PerformClick returns. The timer closes
                // the confirmation box while the box runs its own modal message loop.
                Assert.Equal(rows - 1, dgv.Rows.Count);
                Assert.Null(GoodsRow(dgv, code));
                Assert.Empty((List<Tb_ShopSPList>)Bll<ITb_ShopspBLL>().GetItemList(new Hashtable { { "barcode", code } }).Data);
            }
        }

        [Fact]
        public void Goods_list_row_delete_button_deletes_the_goods()
        {
            string code = "22" + Tag;
            using (var frm = GoodsList(code, out var dgv))
            using (Answer())
            {
                int rows = dgv.Rows.Count;
                // 点这一行的删除图标, 确认框点确定
                var del = dgv.Columns.OfType<Forms.DataGridViewImageColumn>().Single(c => Equals(c.CellTemplate.Tag, "删除"));
                // The grid's protected OnCellContentClick is called by reflection with that column
                // and the item's row, as a click on the icon would call it.
                typeof(Forms.DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dgv, new object[] { new Forms.DataGridViewCellEventArgs(del.Index, GoodsRow(dgv, code).Index) });
                Assert.Equal(rows - 1, dgv.Rows.Count);
                Assert.Empty((List<Tb_ShopSPList>)Bll<ITb_ShopspBLL>().GetItemList(new Hashtable { { "barcode", code } }).Data);
            }
        }

        [Fact]
        public void Goods_list_leaves_out_deleted_goods()
        {
            string code = "21" + Tag;
            // Makes the item and disposes the list window at once; only the created goods is
            // needed.
            GoodsList(code, out _).Dispose();
            var item = Goods(code);
            // Deleted through the BLL, not the window, before a new list window opens.
            Ok(Bll<ITb_ShopspBLL>().DeleteShopsp(new Tb_Shopsp { id = item.id, id_kcsp = item.id_kcsp, flag_delete = 1 }));
            using (var frm = AutoFac.Resolve<FrmSPZL>())
            {
                var dgv = ((DataGridViewEx)frm.Controls.Find("Dgv_SPList", true)[0]).dgv;
                frm.Opacity = 0;
                frm.Show();
                // Waits for any rows, then the deleted item must be absent.
                Until(() => dgv.Rows.Count > 0);
                Assert.Null(GoodsRow(dgv, code));
            }
        }

        [Fact]
        public void Goods_list_lists_every_category_under_the_root_node()
        {
            string code = "20" + Tag;
            using (var frm = GoodsList(code, out var dgv))
            {
                var tree = (Forms.TreeView)frm.Controls.Find("Tree_SPFL", true)[0];
                // The category tree fills after Show, so the test waits for its root.
                Until(() => tree.Nodes.Count > 0);
                // The current data source is kept so the wait below can tell when the grid has
                // been bound anew.
                var shown = dgv.DataSource;
                // 点分类树的根节点"全部"
                tree.SelectedNode = tree.Nodes[0];
                // Control.OnClick is protected, so reflection raises the tree's Click with the
                // root node selected.
                typeof(Forms.Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tree, new object[] { EventArgs.Empty });
                // A reference comparison: it passes once the grid is bound to a different list.
                Until(() => dgv.DataSource != null && dgv.DataSource != shown);
                Assert.NotNull(GoodsRow(dgv, code));
            }
        }

        [Fact]
        public void Bulk_add_saves_the_rows_with_a_barcode()
        {
            // One complete row and one without a barcode. The save must still succeed, and only
            // the first row is looked up afterwards.
            var rows = new SortableBindingList<Tb_ShopSPAddMult>
            {
                new Tb_ShopSPAddMult { barcode = "28" + Tag, bm = "M" + Tag, mc = "批量商品" + Tag, dw = "个", dj_ls = 3m, dj_jh = 2m, flag_czfs = "0", spfl_name = "饮料" },
                new Tb_ShopSPAddMult { barcode = "", mc = "无条码", flag_czfs = "0" },
            };
            // Rows are passed as a SortableBindingList under the key shopspList.
            Ok(Bll<ITb_ShopspBLL>().MultAddShopsp(new Hashtable { { "shopspList", rows } }));
            Assert.Equal("批量商品" + Tag, Goods("28" + Tag).mc);
        }

        [Fact]
        public void Item_list_export_reads_back_into_bulk_add()
        {
            var sp = Bll<ITb_ShopspBLL>();
            // Starts from a seeded item found by barcode and gives it a new barcode, code and
            // name, so reading it back adds a new item.
            var row = ((List<Tb_ShopSPList>)sp.GetItemList(new Hashtable { { "barcode", "6901234567894" } }).Data).Single();
            row.barcode = "27" + Tag;
            row.bm = "E" + Tag;
            row.mc = "导出商品" + Tag;
            string file = Path.Combine(Path.GetTempPath(), "erp" + Tag + ".xlsx");
            // Written with MiniExcel to a temp .xlsx named by Tag, replacing any file of that
            // name.
            MiniExcelLibs.MiniExcel.SaveAs(file, new List<Tb_ShopSPList> { row }.GetData(), overwriteFile: true);
            // Read back as bulk-add rows; Single requires exactly one.
            var read = FrmExcel<Tb_ShopSPAddMult>.Read(file).Single();
            // flag_czfs takes the text read from mc_czfs, or '0' when that is null.
            read.flag_czfs = read.mc_czfs ?? "0";
            Ok(sp.MultAddShopsp(new Hashtable { { "shopspList", new SortableBindingList<Tb_ShopSPAddMult> { read } } }));
            var added = Goods(row.barcode);
            // Name, unit, price and category must survive the round trip, and the category must
            // equal the source item's.
            Assert.Equal((row.mc, row.dw, row.dj_ls, Goods("6901234567894").id_spfl), (added.mc, added.dw, added.dj_ls, added.id_spfl));
        }

        [Fact]
        public void Units_and_categories_are_kept_on_the_server()
        {
            var dw = Bll<ITb_ShopSpDwBLL>();
            // A unit named with Tag is saved, found by name and deleted, and must then be gone.
            Ok(dw.Save_dw(new Tb_Spdw { id = Guid.NewGuid().ToString(), dw = "单" + Tag }));
            var unit = ((List<tb_dw>)dw.Get_dw().Data).Single(t => t.dw == "单" + Tag);
            Ok(dw.Delete_dw(new Tb_Spdw { id = unit.id }));
            Assert.DoesNotContain((List<tb_dw>)dw.Get_dw().Data, t => t.dw == "单" + Tag);
            // '袋' is used by goods, so its delete is refused with that message.
            var used = dw.Delete_dw(new Tb_Spdw { id = ((List<tb_dw>)dw.Get_dw().Data).Single(t => t.dw == "袋").id });
            Assert.Equal("单位[袋]已被商品引用,不能删除", used.Message[0]);

            var fl = Bll<ITb_SpFLBLL>();
            // id_father '0' puts the category at the top, so its path is '/0/' followed by its own
            // id.
            Ok(fl.SaveData(new List<Tb_Spfl> { new Tb_Spfl { mc = "类" + Tag, bm = "99", id_father = "0" } }));
            var added = fl.GetModel("类" + Tag);
            Assert.Equal("/0/" + added.id, added.path);
            Ok(fl.DeleteData(added));
            Assert.Null(fl.GetModel("类" + Tag));
            // '食品' has goods, so its delete is refused.
            Assert.Equal("分类[食品]已被商品引用,不能删除", fl.DeleteData(fl.GetModel("食品")).Message[0]);
        }

        [Fact]
        public void Supplier_is_added_edited_and_deleted()
        {
            var gys = Bll<ITb_GysBLL>();
            // Supplier categories come back as JSON text; the first one is used.
            var fl = JsonConvert.DeserializeObject<List<TbGysflVo>>(gys.GetFlList(null).Data.ToString());
            var model = new TbGysDto { mc = "供应商" + Tag, zjm = "GYS", id_gysfl = fl[0].id, id_shop = "0", flag_state = 1, lxr = "王" };
            var added = gys.Add(model);
            Ok(added);
            // Add returns the saved supplier as JSON, and its id is needed for the edit, read and
            // delete.
            model.id = JsonConvert.DeserializeObject<TbGysDto>(added.Data.ToString()).id;
            model.tel = "020-1";
            Ok(gys.Edit(model));
            Assert.Equal("020-1", ((TbGysDto)gys.GetItem(model.id).Data).tel);
            Ok(gys.Delete(model));
            // After delete, GetItem returns null Data.
            Assert.Null(gys.GetItem(model.id).Data);
        }

        [Fact]
        public void User_shop_list_holds_the_signed_in_users_shop()
        {
            var shops = Bll<ITb_User_ShopBLL>().GetListBySql();
            Ok(shops);
            // The list must hold exactly the signed-in shop and nothing else.
            Assert.Equal(new[] { Global.LoginInfo.id_shop }, ((List<Tb_Shop>)shops.Data).Select(t => t.id));
        }

        /// <summary>一张采购/申请类单据的表头与一行明细</summary>
        static Hashtable Sheet<T>(string dh, Tb_Shopsp sp, decimal sl, string id_gys = "") where T : new()
        {
            // T needs a parameterless constructor and settable properties barcode, id_sp,
            // id_shopsp, id_kcsp, sl, dj and je of matching types. A missing name makes
            // GetProperty return null, and the loop then throws.
            var line = new T();
            // Fixed price 4, so je = sl × 4: 10 units give 40, as the purchase order test expects.
            foreach (var (name, value) in new (string, object)[] { ("barcode", sp.barcode), ("id_sp", sp.id), ("id_shopsp", sp.id), ("id_kcsp", sp.id_kcsp), ("sl", sl), ("dj", 4m), ("je", sl * 4m) })
                typeof(T).GetProperty(name).SetValue(line, value);
            // Header keys for every bill kind. id_shop and id_jbr come from the signed-in user,
            // and rq is the current time.
            return new Hashtable
            {
                { "dh", dh }, { "id_gys", id_gys }, { "id_jbr", Global.LoginInfo.id_user }, { "id_shop", Global.LoginInfo.id_shop }, { "rq", DateTime.Now },
                { "remark", "测试" + Tag }, { "je_sf", 0m }, { "shopspList", new SortableBindingList<T> { line } },
            };
        }

        /// <summary>
        /// Today from 00:00:00 to 23:59:59 under both key schemes (start_time/start_time_end and
        /// rq_b/rq_e). keyword also goes under dh, so one value filters by keyword or by bill
        /// number depending on the keys a BLL reads.
        /// </summary>
        static Hashtable Range(string keyword = "") => new Hashtable
        {
            { "start_time", DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:00" }, { "start_time_end", DateTime.Today.ToString("yyyy-MM-dd") + " 23:59:59" },
            { "s_flag_sh", "" }, { "flag_sh", "" }, { "keyword", keyword }, { "rq_b", DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:00" },
            { "rq_e", DateTime.Today.ToString("yyyy-MM-dd") + " 23:59:59" }, { "dh", keyword },
        };

        [Fact]
        public void Purchase_order_receipt_and_return_move_the_bills_and_the_stock()
        {
            var sp = Goods("6901234567894");
            string gys = Supplier();
            var order = Bll<ITd_CgOrderBll>();
            // The bill number comes from the server; GetHead(Range(dh)) then finds this order
            // alone.
            string dh = order.CreateDH().Data.ToString();
            Ok(order.Add(Sheet<Td_CgOrderBody>(dh, sp, 10m, gys)));
            var head = ((List<Td_CgOrderHead>)order.GetHead(Range(dh)).Data).Single();
            // 10 units at 4 give 40.
            Assert.Equal(40m, head.je_mxtotal);
            Assert.Single(((Td_CgOrderModel)order.GetBody(new Hashtable { { "id", head.id } }).Data).body);
            Ok(order.Verify(new Hashtable { { "id", head.id } }));
            // An audited order must refuse changes with this message.
            Assert.Equal("单据已审核,不能修改", order.Modify(new Hashtable(Sheet<Td_CgOrderBody>(dh, sp, 5m, gys)) { { "id", head.id } }).Message[0]);

            var cg = Bll<ITd_CgBLL>();
            // A receipt with an empty id_gys is refused.
            Assert.Equal("请选择供应商", cg.Add(Sheet<Td_CgBody>("", sp, 6m)).Message[0]);
            decimal before = Stock(sp);
            // The receipt points back at the order by id_bill_origin and dh_origin.
            var receipt = new Hashtable(Sheet<Td_CgBody>("", sp, 6m, gys)) { { "id_bill_origin", head.id }, { "dh_origin", dh } };
            Ok(cg.Add(receipt));
            // A receipt of 6 raises the stock by 6 right away, before it is audited.
            Assert.Equal(before + 6m, Stock(sp));
            var received = ((List<Td_CgHead>)cg.GetHead(Range()).Data).First(t => t.id_bill_origin == head.id);
            Ok(cg.Verify(new Hashtable { { "id", received.id } }));

            var th = Bll<ITd_CgReturnBLL>();
            // A return of 2: stock is now before + 6 - 2 = before + 4.
            Ok(th.Add(Sheet<Td_CgReturnBody>(th.CreateDH().Data.ToString(), sp, 2m, gys)));
            Assert.Equal(before + 4m, Stock(sp));
            // Found by its remark, which carries Tag.
            var back = ((List<Td_CgReturnHead>)th.GetHead(Range()).Data).First(t => t.bz == "测试" + Tag);
            Ok(th.Verify(new Hashtable { { "id", back.id } }));
            // After voiding that return id, the stock is back to before + 6.
            Ok(cg.Invalid(new Hashtable { { "id", back.id } }));
            Assert.Equal(before + 6m, Stock(sp));
        }

        [Fact]
        public void Stock_request_is_saved_audited_and_copied()
        {
            var bh = Bll<ITd_PsBhSqBLL>();
            string dh = bh.CreateDH().Data.ToString();
            // A request for 3 units with no supplier; Pssq2List must hold its one line.
            Ok(bh.Add(Sheet<Td_BhSqBody>(dh, Goods("6901234567895"), 3m)));
            var head = ((List<Td_BhSqHead>)bh.GetHead(Range(dh)).Data).Single();
            Assert.Single(((Td_BhSqModel)bh.GetBody(new Hashtable { { "id", head.id } }).Data).Pssq2List);
            Ok(bh.Verify(new Hashtable { { "id", head.id } }));
            // An audited request cannot be deleted, but copy and void still succeed.
            Assert.Equal("单据已审核,不能删除", bh.Delete(new Hashtable { { "id", head.id } }).Message[0]);
            Ok(bh.Copy(new Hashtable { { "id", head.id } }));
            Ok(bh.Invalid(new Hashtable { { "id", head.id } }));
        }

        [Fact]
        public void Price_adjustment_sets_the_new_prices_of_the_shop()
        {
            var tj = Bll<ITd_SpTjBLL>();
            var sp = Goods("6901234567896");
            // Only the retail price changes, by +1; the member price stays the same.
            var line = new Td_SpTj_Body { xh = "1", barcode = sp.barcode, id_sp = sp.id, id_shopsp = sp.id, dj_ls = sp.dj_ls, new_dj_ls = sp.dj_ls + 1m, dj_hy = sp.dj_hy, new_dj_hy = sp.dj_hy };
            var ht = new Hashtable { { "dh", tj.CreateDH().Data.ToString() }, { "flag_tjlx", "1" }, { "auto_updatedwdj", "0" }, { "flag_rqxs", "0" }, { "rq_xs", "" }, { "remark", "" }, { "shopspList", new SortableBindingList<Td_SpTj_Body> { line } } };
            // Without id_shops the save is refused with '请选择门店'.
            Assert.Equal("请选择门店", tj.AddForWsc(ht).Message[0]);
            ht["id_shops"] = Global.LoginInfo.id_shop;
            var saved = tj.AddForWsc(ht);
            Ok(saved);
            // tb_shopsp is downloaded again before the price is read back.
            Bll<IDataSyncBLL>().Get(null, null, "tb_shopsp");
            Assert.Equal(line.new_dj_ls, Goods(sp.barcode).dj_ls);
            Assert.Contains((List<Td_SpTj_Head>)tj.GetHead(Range(ht["dh"].ToString())).Data, t => t.dh == ht["dh"].ToString());
            // Reads the saved sheet by the id that AddForWsc returned; its line keeps the old
            // retail price as dj_ls_old.
            var sheet = (Td_SpTjOneSheet)tj.GetBodyForWsc(new Hashtable { { "id", JsonConvert.DeserializeObject<SheetOperModel>(saved.Data.ToString()).id } }).Data;
            Assert.Equal(sp.dj_ls, sheet.body.Single().dj_ls_old);
        }

        [Fact]
        public void Sales_order_needs_a_customer_and_is_audited_and_voided()
        {
            var xs = Bll<ITd_XsBLL>();
            var sp = Goods("6901234567893");
            var line = new Td_XsBody { barcode = sp.barcode, id_sp = sp.id, id_shopsp = sp.id, sl = 2m, dj = sp.dj_ls, je = 2m * sp.dj_ls };
            var ht = new Hashtable
            {
                { "id_jbr", Global.LoginInfo.id_user }, { "id_kh", "" }, { "pay_type", "现金" }, { "sh_id_shop", Global.LoginInfo.id_shop }, { "rq", DateTime.Now },
                { "remark", "销售" + Tag }, { "shopspList", new SortableBindingList<Td_XsBody> { line } },
            };
            // With id_kh empty the save is refused; then the first customer is filled in.
            Assert.Equal("请选择客户", xs.Add(ht).Message[0]);
            ht["id_kh"] = ((IEnumerable<Tb_KH>)Bll<ITb_KHBLL>().GetList(null).Data).First().id;
            Ok(xs.Add(ht));
            var head = ((List<Td_XsHead>)xs.GetHead(Range("销售" + Tag)).Data).Single();
            // 2 units at retail price.
            Assert.Equal(2m * sp.dj_ls, head.je_mxtotal);
            Assert.Single((List<Td_XsBody>)xs.GetBody(new Hashtable { { "id", head.id } }).Data);
            Ok(xs.Verify(new Hashtable { { "id", head.id } }));
            // Modify of an audited order is refused, and the order is then voided.
            Assert.Equal("单据已审核,不能修改", xs.Modify(new Hashtable(ht) { { "id", head.id } }).Message[0]);
            Ok(xs.Invalid(new Hashtable { { "id", head.id } }));
        }

        [Fact]
        public void Sales_order_lines_load_for_a_user_who_is_not_the_master()
        {
            var xs = Bll<ITd_XsBLL>();
            var head = SavedSalesOrder(xs, "店员" + Tag);
            // 店员(非主账号)登录时的明细查询
            string master = BaseBLL._id_user;
            BaseBLL._id_user = ((IEnumerable<Tb_User>)Bll<ITb_UserBLL>().GetList(null).Data).First(u => u.id != master).id;
            try
            {
                Assert.Single((List<Td_XsBody>)xs.GetBody(new Hashtable { { "id", head.id } }).Data);
            }
            finally
            {
                BaseBLL._id_user = master;
            }
        }

        /// <summary>存一张有客户、一行商品的销售订单，返回按备注查到的单头</summary>
        static Td_XsHead SavedSalesOrder(ITd_XsBLL xs, string remark)
        {
            var sp = Goods("6901234567893");
            Ok(xs.Add(new Hashtable
            {
                { "id_jbr", Global.LoginInfo.id_user }, { "id_kh", ((IEnumerable<Tb_KH>)Bll<ITb_KHBLL>().GetList(null).Data).First().id }, { "pay_type", "现金" },
                { "sh_id_shop", Global.LoginInfo.id_shop }, { "rq", DateTime.Now }, { "remark", remark },
                { "shopspList", new SortableBindingList<Td_XsBody> { new Td_XsBody { barcode = sp.barcode, id_sp = sp.id, id_shopsp = sp.id, sl = 1m, dj = sp.dj_ls, je = sp.dj_ls } } },
            }));
            // Single: the Tag in the remark makes the head unique.
            return ((List<Td_XsHead>)xs.GetHead(Range(remark)).Data).Single();
        }

        /// <summary>窗体弹出的提示框一律点确定</summary>
        static Forms.Timer Answer()
        {
            // Every 100 ms, each visible Messages form gets DialogResult OK, which closes a modal
            // box. A WinForms timer only ticks while messages are pumped (by Until, DoEvents or a
            // box's modal loop), and disposing it stops it.
            var timer = new Forms.Timer { Interval = 100 };
            timer.Tick += (o, e) => Forms.Application.OpenForms.OfType<Forms.Messages>().Where(m => m.Visible).ToList().ForEach(m => m.DialogResult = Forms.DialogResult.OK);
            timer.Start();
            return timer;
        }

        static void Until(Func<bool> done)
        {
            // Each wait has a 60-second deadline.
            var until = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                Assert.True(DateTime.Now < until, "timed out");
                // Pumps the message loop so forms can load and bind, and so Answer's timer ticks
                // on this thread.
                Forms.Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void Sales_order_form_approves_and_voids_the_order_it_shows()
        {
            var xs = Bll<ITd_XsBLL>();
            SavedSalesOrder(xs, "表单" + Tag);
            Td_XsHead Stored() => ((List<Td_XsHead>)xs.GetHead(Range("表单" + Tag)).Data).Single();
            using (var frm = AutoFac.Resolve<FrmXsDdNew>())
            using (Answer())
            {
                Td_XsHead Shown() => frm.M1_4.dgv.CurrentRow?.DataBoundItem as Td_XsHead;
                frm.Opacity = 0;
                // The bill-number filter is set before Show, so the first load finds this order.
                frm.headDH.Value = Stored().dh;
                frm.Show();
                // Waits until the current head row is this order.
                Until(() => Shown()?.dh == frm.headDH.Value);
                // Audits through the form's own handler; the timer answers the confirmation.
                frm.FrmSheetBase_VerifyHandle();
                Until(() => Shown()?.flag_sh == 1);
                frm.FrmSheetBase_InvalidHandle();
                // The void is checked against the server, read again on every poll.
                Until(() => Stored().flag_cancel == 1);
            }
        }

        /// <summary>建一个商品(零售价 8.8, 进价 5.5)并打开它的修改窗口, 等加载填好编码</summary>
        static FrmItemAdd EditNewItem(string code, string bm, string mc, string zjm)
        {
            var sp = Bll<ITb_ShopspBLL>();
            Ok(sp.AddShopsp(new Tb_Shopsp_Add_Temp_1 { barcode = code, bm = bm, mc = mc, zjm = zjm, id_spfl = ((List<Tb_Spfl>)sp.Get_Spfl().Data).First().id, dw = "袋", dj_ls = 8.8m, dj_jh = 5.5m, flag_czfs = 0, flag_state = 1, flag_type = 1 },
                new List<Tb_Shopsp_DBZ>(), null, null, new List<Tb_Sp_BarcodeList>()));
            Bll<IDataSyncBLL>().Get(null, null, "tb_shopsp");
            var frm = AutoFac.Resolve<FrmItemAdd>();
            // The item id and the edit mode are set before Show, so loading fills the window with
            // this item.
            frm.itemId = Goods(code).id;
            frm.operType = "修改";
            frm.Opacity = 0;
            frm.Show();
            // 修改的加载最后填编码(bm), 在期初库存查询之后
            Until(() => ((TextBoxEx)frm.Controls.Find("txtBM", true)[0]).Value == bm);
            return frm;
        }

        [Fact]
        public void Item_edit_opens_with_the_stored_prices_and_saves_a_typed_one()
        {
            string code = "26" + Tag;
            // Answer is created first, so boxes raised while the window loads are answered as
            // well.
            using (Answer())
            using (var frm = EditNewItem(code, "P" + Tag, "改价商品" + Tag, "GJSP"))
            {
                T Box<T>(string name) where T : Forms.Control => (T)frm.Controls.Find(name, true)[0];
                Assert.Equal("GJSP", Box<TextBoxEx>("txt_zjm").Value);
                Assert.Equal((8.8m, 5.5m), (Box<NumericEx>("txt_dj_ls").Value, Box<NumericEx>("txt_dj_jh").Value));
                // Typed into the inner text box as a user would, rather than setting Value.
                Box<NumericEx>("txt_dj_hy").txtText.Text = "7.7";
                Box<Forms.Button>("btnSave").PerformClick();
                // Waits for the window to close itself after saving.
                Until(() => frm.IsDisposed);
            }
            var saved = Goods(code);
            // Retail and purchase prices are unchanged, and the member price is 7.7.
            Assert.Equal((8.8m, 5.5m, 7.7m), (saved.dj_ls, saved.dj_jh, saved.dj_hy));
        }

        [Fact]
        public void Item_edit_keeps_a_barcode_typed_into_a_package_row()
        {
            using (Answer())
            using (var frm = EditNewItem("25" + Tag, "B" + Tag, "包装商品" + Tag, "BZSP"))
            {
                T Box<T>(string name) where T : Forms.Control => (T)frm.Controls.Find(name, true)[0];
                var page = Box<Forms.TabPage>("tabPage2");
                ((Forms.TabControl)page.Parent).SelectedTab = page;
                // The package tab is selected before one package row is added.
                Box<Forms.Button>("btnAddPackage").PerformClick();
                var dgv = Box<DataGridViewEx>("DgvMultPkg").dgv;
                // One row after one click.
                Until(() => dgv.Rows.Count == 1);
                // The typed barcode must still be in the cell after it is set.
                dgv["barcode", 0].Value = "24" + Tag;
                Assert.Equal("24" + Tag, dgv["barcode", 0].Value);
            }
        }

        [Fact]
        public void Print_templates_are_listed_and_downloaded()
        {
            var pub = Bll<IpubSyncServBLL>();
            // The template list for kind 2 comes as JSON; the first entry is downloaded to a temp
            // file named by Tag.
            var list = JsonConvert.DeserializeObject<List<PrintTemplate>>(pub.GetPrintTemplate(2).Data.ToString());
            string file = Path.Combine(Path.GetTempPath(), "erp-template-" + Tag + ".rdlx");
            Assert.True(pub.DownPaintTemplate(list.First(), file));
            // The file must contain the receipt template's name.
            Assert.Contains("采购收货单", File.ReadAllText(file));
        }

        /// <summary>
        /// Whether the item feed listener has been started in this run.
        /// </summary>
        static bool feed;

        /// <summary>商品接口(端口 5980)只启动一次</summary>
        static void Feed()
        {
            lock (gate)
            {
                if (!feed)
                {
                    Bll<IHttpBLL>().HttpListener("127.0.0.1");
                    feed = true;
                }
            }
        }

        [Fact]
        public void Item_feed_on_port_5980_serves_the_local_items()
        {
            Feed();
            using (var web = new WebClient())
            {
                // type=1 lists local items, and type=2 answers 'Request Error'.
                Assert.Contains("6901234567892", web.DownloadString("http://127.0.0.1:5980/?type=1"));
                Assert.Equal("Request Error", web.DownloadString("http://127.0.0.1:5980/?type=2"));
            }
        }

        [Fact]
        public void Item_feed_answers_after_clients_that_left_before_their_answer()
        {
            Feed();
            // 发出请求后不等回应就断开(RST)
            for (int i = 0; i < 20; i++)
            {
                // Each of the 20 clients connects and sends a complete request.
                using (var client = new System.Net.Sockets.TcpClient("127.0.0.1", 5980))
                {
                    client.Client.Send(System.Text.Encoding.ASCII.GetBytes("GET /?type=1 HTTP/1.1\r\nHost: 127.0.0.1\r\n\r\n"));
                    // Waits i ms, 0 to 19, so the clients drop at different points of the server's
                    // work.
                    Thread.Sleep(i);
                    // Linger on with timeout 0 makes the close at the end of the using block send
                    // a reset instead of a normal close.
                    client.LingerState = new System.Net.Sockets.LingerOption(true, 0);
                }
            }
            // A normal request afterwards must still be answered within 10 seconds.
            var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:5980/?type=1");
            request.Timeout = 10000;
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
                Assert.Contains("6901234567892", reader.ReadToEnd());
        }

        [Fact]
        public void Purchase_receipt_form_deletes_the_lines_chosen()
        {
            var cg = Bll<ITd_CgBLL>();
            // Three seeded goods, one line each at price 4.
            var goods = new[] { "6901234567892", "6901234567893", "6901234567895" }.Select(Goods).ToList();
            var receipt = Sheet<Td_CgBody>("", goods[0], 1m, Supplier());
            receipt["remark"] = "删行" + Tag;
            receipt["shopspList"] = new SortableBindingList<Td_CgBody>(goods.Select(sp => new Td_CgBody { barcode = sp.barcode, id_sp = sp.id, id_shopsp = sp.id, id_kcsp = sp.id_kcsp, sl = 1m, dj = 4m, je = 4m }).ToList());
            Ok(cg.Add(receipt));
            // The bill number is found by the remark carrying Tag.
            string dh = ((List<Td_CgHead>)cg.GetHead(Range()).Data).First(t => t.bz == "删行" + Tag).dh;
            using (var frm = AutoFac.Resolve<FrmCgInStock>())
            using (Answer())
            {
                var dgv = frm.M2_4.dgv;
                List<string> Lines() => dgv.Rows.Cast<Forms.DataGridViewRow>().Select(r => (r.DataBoundItem as Td_CgBody)?.barcode).Where(b => b != null).ToList();
                frm.Opacity = 0;
                frm.headDH.Value = dh;
                frm.Show();
                // Waits for all three lines; rows bound to other types are left out of Lines.
                Until(() => Lines().Count == 3);
                // 先点第三行再加选第一行, 按删除键的方式删除
                dgv.ClearSelection();
                // Rows 2 and 0 are selected, leaving the middle one.
                dgv.Rows[2].Selected = true;
                dgv.Rows[0].Selected = true;
                // Lines are deleted through the form's handler with single delete turned on.
                frm.SingleDeleteItemEnable = true;
                frm.FrmSheetBase_DeleteItemHandle();
                // Only the second goods remains.
                Assert.Equal(new[] { goods[1].barcode }, Lines());
            }
        }

        [Fact]
        public void Purchase_receipt_list_filtered_by_creator_shows_the_receipts_they_made()
        {
            var cg = Bll<ITd_CgBLL>();
            var receipt = Sheet<Td_CgBody>("", Goods("6901234567892"), 1m, Supplier());
            // 经办人是另一个用户, 制单人是登录用户
            receipt["id_jbr"] = ((IEnumerable<Tb_User>)Bll<ITb_UserBLL>().GetList(null).Data).First(u => u.id != Global.LoginInfo.id_user).id;
            receipt["remark"] = "制单" + Tag;
            Ok(cg.Add(receipt));
            string dh = ((List<Td_CgHead>)cg.GetHead(Range()).Data).First(t => t.bz == "制单" + Tag).dh;
            using (var frm = AutoFac.Resolve<FrmCgInStock>())
            using (Answer())
            {
                frm.Opacity = 0;
                frm.headDH.Value = dh;
                // The creator filter's Tag is set to the signed-in user's id before Show, so the
                // first load filters by it.
                frm.headZDR.Tag = Global.LoginInfo.id_user;
                frm.Show();
                // Passes once the current head is this receipt.
                Until(() => (frm.M1_4.dgv.CurrentRow?.DataBoundItem as Td_CgHead)?.dh == dh);
            }
        }

        [Fact]
        public void Purchase_order_form_shows_an_earlier_order_again_after_saving_it()
        {
            var order = Bll<ITd_CgOrderBll>();
            string dh = order.CreateDH().Data.ToString();
            var sheet = Sheet<Td_CgOrderBody>(dh, Goods("6901234567894"), 3m, Supplier());
            // Dated yesterday; the start date below is set to yesterday to include it.
            sheet["rq"] = DateTime.Now.AddDays(-1);
            Ok(order.Add(sheet));
            using (var frm = AutoFac.Resolve<FrmCgOrder>())
            using (Answer())
            {
                Td_CgOrderHead Shown() => frm.M1_4.dgv.CurrentRow?.DataBoundItem as Td_CgOrderHead;
                frm.Opacity = 0;
                // Automatic retrieval on open is off, so the query runs by hand once the date is
                // set.
                frm.OpenAutoRetrieve = false;
                frm.headDH.Value = dh;
                frm.Show();
                frm.headKDRQ1.Value = DateTime.Today.AddDays(-1);
                frm.FrmSheetBase_QueryHandle();
                // Waits for this order as the current row, two rows in the line grid and the form
                // in View mode.
                Until(() => Shown()?.dh == dh && frm.M2_4.dgv.Rows.Count == 2 && frm.OperType == "View");
                // Modify_Status goes true on edit and back to false once saving is done.
                frm.SetEdit();
                Assert.True(frm.Modify_Status);
                frm.FrmSheetBase_SaveHandle();
                Until(() => !frm.Modify_Status);
                // The bill number box still shows this order's number after saving.
                Assert.Equal(dh, ((TextBoxEx)frm.Controls.Find("txtDH", true)[0]).Value);
            }
        }

        [Fact]
        public void Bulk_add_form_keeps_the_weighed_mode_picked_in_the_grid()
        {
            var sync = Bll<IDataSyncBLL>();
            // '9' plus four digits of Tag from index 5: Tag 140307123 gives 97123.
            string code = "9" + Tag.Substring(5, 4);
            using (var frm = AutoFac.Resolve<FrmSP_AddMult>())
            using (Answer())
            {
                frm.Opacity = 0;
                frm.Show();
                var dgv = ((DataGridViewEx)frm.Controls.Find("DgvMultAdd", true)[0]).dgv;
                // The bulk-add grid starts with one row to fill.
                Until(() => dgv.Rows.Count == 1);
                // Commits any pending edit before the bound row is filled in code.
                dgv.EndEdit();
                var row = dgv.Rows[0];
                // The weighed mode is set through the combo cell as its display text '称重'. After
                // the download, flag_czfs must read 1.
                var line = (Tb_ShopSPAddMult)row.DataBoundItem;
                (line.barcode, line.bm, line.mc, line.dw, line.spfl_name) = (code, code, "称重商品" + Tag, "千克", "饮料");
                // 计量方式 picked in the grid's drop-down
                row.Cells[dgv.Columns.OfType<Forms.DataGridViewComboBoxColumn>().Single(c => c.DataPropertyName == "flag_czfs").Index].Value = "称重";
                ((Forms.Button)frm.Controls.Find("btnSave", true)[0]).PerformClick();
                // Each row's reason cell reports the outcome; the wait ends on '保存成功'.
                Until(() => row.Cells["reason"].Value?.ToString() == "保存成功");
            }
            // Downloads goods again so Goods reads the saved item.
            sync.Get(null, null, "tb_shopsp");
            Assert.Equal(1, Goods(code).flag_czfs);
        }

        [Fact]
        public void Role_download_keeps_the_roles_of_other_users()
        {
            var sync = Bll<IDataSyncBLL>();
            long Sql(string sql)
            {
                // Opens the client's local dbMain.db under Data directly, one connection per
                // statement.
                using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "dbMain.db")))
                using (var cmd = new SQLiteCommand(sql, conn))
                {
                    conn.Open();
                    // ExecuteScalar gives null for statements without a result, which counts as 0.
                    return Convert.ToInt64(cmd.ExecuteScalar() ?? 0L);
                }
            }
            // 另一个用户的角色; 下载的两行角色都不是这一对
            Sql("delete from tb_user_role; insert into tb_user_role(id, id_user, id_role, nlast) values('d2c7a9e4-1b3f-4a6e-8c5d-7f0e9b2a4c61', 'b3c1d2e4-5f6a-4b7c-8d9e-0f1a2b3c4d5e', 'c9e8f7a6-b5c4-4d3e-9f2a-1b0c9d8e7f6a', 0)");
            // The download runs after tb_user_role has been cleared and holds only the other
            // user's role row.
            sync.GetOne(new BackgroundWorker { WorkerReportsProgress = true });
            // The download keeps this row: exactly one match, and three rows in all with the
            // downloaded ones.
            Assert.Equal(1, Sql("select count(*) from tb_user_role where id_user = 'b3c1d2e4-5f6a-4b7c-8d9e-0f1a2b3c4d5e' and id_role = 'c9e8f7a6-b5c4-4d3e-9f2a-1b0c9d8e7f6a'"));
            Assert.Equal(3, Sql("select count(*) from tb_user_role"));
            // The inserted row is removed so other tests see only downloaded roles.
            Sql("delete from tb_user_role where id = 'd2c7a9e4-1b3f-4a6e-8c5d-7f0e9b2a4c61'");
        }

        [Fact]
        public void Delete_key_in_a_header_box_leaves_the_order_lines()
        {
            var xs = Bll<ITd_XsBLL>();
            var sp = Goods("6901234567893");
            Ok(xs.Add(new Hashtable
            {
                { "id_jbr", Global.LoginInfo.id_user }, { "id_kh", ((IEnumerable<Tb_KH>)Bll<ITb_KHBLL>().GetList(null).Data).First().id }, { "pay_type", "现金" },
                { "sh_id_shop", Global.LoginInfo.id_shop }, { "rq", DateTime.Now }, { "remark", "删除键" + Tag },
                { "shopspList", new SortableBindingList<Td_XsBody> { new Td_XsBody { barcode = sp.barcode, id_sp = sp.id, id_shopsp = sp.id, sl = 1m, dj = sp.dj_ls, je = sp.dj_ls } } },
            }));
            string dh = ((List<Td_XsHead>)xs.GetHead(Range("删除键" + Tag)).Data).Single().dh;
            using (var frm = AutoFac.Resolve<FrmXsDdNew>())
            using (Answer())
            {
                Forms.DataGridViewRow Line() => frm.M2_4.dgv.Rows.Cast<Forms.DataGridViewRow>().FirstOrDefault(r => (r.DataBoundItem as Td_XsBody)?.barcode == sp.barcode);
                frm.Opacity = 0;
                frm.headDH.Value = dh;
                frm.Show();
                Until(() => (frm.M1_4.dgv.CurrentRow?.DataBoundItem as Td_XsHead)?.dh == dh && Line() != null);
                // One more second of message pumping after the order and its line appear.
                var settled = DateTime.Now.AddSeconds(1);
                Until(() => DateTime.Now > settled);
                frm.M2_4.dgv.EndEdit();
                // 勾选这一行
                ((Td_XsBody)Line().DataBoundItem).check = true;
                // The checked line is the only selected id.
                Assert.Single(frm.M2_4.GetSelectIds());
                // 改单: 表头可编辑, 光标在备注框里
                frm.SetEdit();
                var remark = (TextBoxEx)frm.Controls.Find("txtBZ", true)[0];
                // Focus is in the remark box of the editable header.
                remark.txtText.Focus();
                Assert.True(remark.txtText.Focused);
                // Delete 键, 经窗体的快捷键处理
                var key = new Forms.Message();
                // Form.ProcessCmdKey is protected, so it is called by reflection with Delete as
                // the window's shortcut handling would get it. The line must still be there
                // afterwards.
                typeof(Forms.Form).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frm, new object[] { key, Forms.Keys.Delete });
                Forms.Application.DoEvents();
                Assert.NotNull(Line());
            }
        }

        /// <summary>列表窗口显示后(ready 之后)在 box 里按 Delete 键, 经窗体的快捷键处理; 返回弹出确认框(一律取消)的次数</summary>
        static int DeleteKeyAsks(Forms.Form frm, Func<Forms.TextBoxBase> ready)
        {
            // Counts each visible message box the timer finds and answers it with Cancel, so
            // nothing is deleted.
            int asked = 0;
            using (var timer = new Forms.Timer { Interval = 100 })
            {
                timer.Tick += (o, e) => Forms.Application.OpenForms.OfType<Forms.Messages>().Where(m => m.Visible).ToList().ForEach(m => { asked++; m.DialogResult = Forms.DialogResult.Cancel; });
                timer.Start();
                frm.Opacity = 0;
                frm.Show();
                var box = ready();
                box.Focus();
                // The message carries the box's handle, so the form sees the key as coming from
                // that box.
                typeof(Forms.Form).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frm, new object[] { new Forms.Message { HWnd = box.Handle }, Forms.Keys.Delete });
                // Pumps once more so a box shown after the key is counted too.
                Forms.Application.DoEvents();
            }
            // The using block has disposed the timer before the count is returned.
            return asked;
        }

        [Fact]
        public void Delete_key_in_the_category_search_box_asks_to_delete_no_row()
        {
            // Called only for the one-time setup; the result is not used.
            Bll<ITb_SpFLBLL>();
            using (var frm = AutoFac.Resolve<FrmSpfl_New>())
                Assert.Equal(0, DeleteKeyAsks(frm, () => frm.txtboxCondition.txtText));
        }

        [Fact]
        public void Delete_key_in_the_supplier_search_box_asks_to_delete_no_supplier()
        {
            Bll<ITb_GysBLL>();
            using (var frm = AutoFac.Resolve<FrmGysList>())
                Assert.Equal(0, DeleteKeyAsks(frm, () =>
                {
                    // Runs the list query, waits for rows, makes the first supplier current, then
                    // hands back the private headName box.
                    frm.FrmBaseList_QueryHandle();
                    Until(() => frm.M2_2.dgv.Rows.Count > 0);
                    // 点选第一个供应商
                    frm.M2_2.dgv.CurrentCell = frm.M2_2.dgv.Rows[0].Cells.Cast<Forms.DataGridViewCell>().First(c => c.Visible);
                    // A hidden cell cannot become current, so the first visible cell of the first
                    // row was used above.
                    return ((TextBoxEx)typeof(FrmGysList).GetField("headName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm)).txtText;
                }));
        }

        [Theory]
        [InlineData(typeof(FrmJHDH))]
        [InlineData(typeof(FrmDHDH))]
        public void Order_picker_finds_by_keyword_an_order_older_than_the_newest_hundred(Type picker)
        {
            var order = Bll<ITd_CgOrderBll>();
            var sp = Goods("6901234567894");
            string gys = Supplier(), old = null, keyword = "旧单" + picker.Name + Tag;
            // 101 orders for i from 0 to 100; only the first carries the keyword remark.
            for (int i = 0; i <= 100; i++)
            {
                string dh = order.CreateDH().Data.ToString();
                var sheet = Sheet<Td_CgOrderBody>(dh, sp, 1m, gys);
                if (i == 0) sheet["remark"] = keyword;
                Ok(order.Add(sheet));
                // Each order is audited right after it is saved. The 1.1 s pause after the first
                // order makes the other 100 strictly newer.
                Ok(order.Verify(new Hashtable { { "id", ((List<Td_CgOrderHead>)order.GetHead(Range(dh)).Data).Single().id } }));
                // 其余 100 张订单都比这一张新
                if (i == 0) { old = dh; Thread.Sleep(1100); }
            }
            // Resolves the picker type given by the theory through AutoFac.Resolve<T>, called by
            // reflection.
            using (var frm = (Forms.Form)typeof(AutoFac).GetMethod("Resolve").MakeGenericMethod(picker).Invoke(null, null))
            {
                // Reads the picker's private fields; the keyword box is filled before Show.
                object Field(string name) => picker.GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
                ((TextBoxEx)Field("txtKeyword")).Value = keyword;
                frm.Opacity = 0;
                frm.Show();
                // Passes when a grid row bound as Td_CgHead has the old order's number. With 100
                // newer orders it lies outside the newest hundred, so only the keyword can bring
                // it in.
                Until(() => ((DataGridViewEx)Field("bodyPanel1")).dgv.Rows.Cast<Forms.DataGridViewRow>().Any(r => (r.DataBoundItem as Td_CgHead)?.dh == old));
            }
        }
    }
}
