/*
 * Takes product records from several sources and keeps the local product tables, the
 * electronic-label sync tables and the price-change history in step with them. AddRang cleans a
 * batch first. If PriceFlow.ESLSys items were written straight into tb_shopsp_cc, it stops there.
 * Otherwise it stages the batch in tb_shopsp_cc_tmp, matches it against tb_shopsp_cc by id and by
 * barcode, updates changed rows, bulk-inserts new ones and may pass the result to AddESL, which
 * writes ThirdItem and Tb_Upload_Sptj rows. Most other methods either query and page product or
 * bill data, pulling remote data through DoPost or WebClient, or replace whole tables with a
 * received list. Every price change made through AddRang or Update first stores a
 * PriceChangeHistory row built by UpdateFlow. String values concatenated into SQL pass through
 * SqlValue, and several queries depend on the shared id_shop, id_masteruser and busin_url values.
 */
using JalriMex.CcTool.DAL;
using JalriMex.CcTool.IDAL;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using JalriMex.PinYin;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace JalriMex.CcTool.BLL
{
    /// <summary>
    /// Product business logic. The methods share no state of their own beyond the DAL and the ini
    /// settings they read on each call.
    /// </summary>
    public class Tb_ShopspBLL : BaseBLL, IBLL.ITb_ShopspBLL
    {
        /// <summary>
        /// 批量新增商品
        /// </summary>
        /// <param name="list"></param>
        /// <param name="priceFlow"></param>
        /// <param name="update_price">是否更新商品价格</param>
        /// <param name="only_update_fields">是否仅仅更新字段（价格等，其他信息取本地）</param>
        public void AddRang(List<Tb_Shopsp> list, PriceFlow priceFlow, bool update_price = true, bool only_update_fields = false)
        {
            // An empty batch returns before any database work, so no history, staging or label
            // rows are touched.
            if (list.Count <= 0)
            {
                return;
            }

            //价签系统下发，直接修改本地商品数据，先写日志，再更新数据
            List<Tb_Shopsp> listUpdateMqtt = new List<Tb_Shopsp>();

            // When the SHOWUNIT setting under REMEMBER is "1", items arriving through
            // PriceFlow.Scale with flag_czfs equal to 1 get their unit replaced below.
            bool only_weight1 = BaseUtil.ini.GetValue("REMEMBER", "SHOWUNIT") == "1";

            #region 价签系统发过来的数据
            //流水号有些没有带上
            var file_nlast = list.LastOrDefault()?.nlast;
            // The nlast of the last item decides for the whole batch. When it is zero or negative,
            // every item is renumbered, including any that already carried a number. A null nlast
            // makes this comparison false, so nothing is renumbered.
            if (file_nlast <= 0)
            {
                //更新流水号
                var nlast = DAL.Get("select max(nlast) from tb_shopsp_cc")?.ToString() ?? "";
                long.TryParse(nlast, out long tb_sp_last);
                foreach (var item in list)
                {
                    tb_sp_last += 1;
                    item.nlast = tb_sp_last;
                }
            }

            foreach (var item in list)
            {
                //称重商品
                if (priceFlow == PriceFlow.Scale && only_weight1 && item.flag_czfs == 1)
                {
                    item.dw = "斤";
                }

                // Ampersands and single quotes are stripped from the name here because AddESL
                // later rejects any name that contains "&".
                if (item.mc?.Contains("&") == true)
                {
                    item.mc = item.mc.Replace("&", "");
                }
                if (item.mc?.Contains("'") == true)
                {
                    item.mc = item.mc.Replace("'", "");
                }
                // A missing unit becomes an empty string so the later ToLower, Trim and
                // comparisons never see null.
                if (string.IsNullOrEmpty(item?.dw))
                {
                    item.dw = "";
                }

                // The unit only decides the mode when flag_czfs holds none of the three known
                // FunType values. Global.WeightUnit is matched by substring, and an empty unit
                // counts as contained because Contains("") is true, so an item with no unit is
                // classed INT_CZ.
                if (item.flag_czfs != (int)FunType.INT_BJ && item.flag_czfs != (int)FunType.INT_CZ && item.flag_czfs != (int)FunType.INT_PT)
                {
                    if (Global.WeightUnit.ToLower().Contains(item?.dw?.ToLower()?.Trim()))
                    {
                        item.flag_czfs = (int)FunType.INT_CZ;
                    }
                    else
                    {
                        item.flag_czfs = (int)FunType.INT_BJ;
                    }
                }

                if (string.IsNullOrEmpty(item.zjm))
                {
                    // A missing zjm is filled from WordsHelper.GetFirstPinyin applied to the name.
                    item.zjm = PinYin.WordsHelper.GetFirstPinyin(item.mc ?? "");
                }

                // The mc_czfs display label is rebuilt from flag_czfs every time, so any incoming
                // label is ignored.
                item.mc_czfs = item.flag_czfs == (int)FunType.INT_CZ ? "称重" : item.flag_czfs == (int)FunType.INT_BJ ? "计件" : "普通";

                #region 价格比较
                // A missing or non-positive dj_ls_old takes the current dj_ls. Both values then go
                // through Digit(2) so that the second pass compares like with like.
                if (item.dj_ls_old == null || item.dj_ls_old <= decimal.Zero)
                {
                    item.dj_ls_old = item.dj_ls;
                }

                item.dj_ls = item.dj_ls.Digit(2);
                item.dj_ls_old = item.dj_ls_old.Digit(2);
                #endregion
            }

            foreach (var item in list)
            {
                // After the first pass, dj_ls_old is only non-positive when dj_ls itself was.
                // Otherwise dj_ls is overwritten by dj_ls_old. For example, dj_ls 12.50 with
                // dj_ls_old 10.00 ends as 10.00, while a record that arrived without dj_ls_old
                // keeps its own dj_ls.
                if (item.dj_ls_old == null || item.dj_ls_old <= decimal.Zero)
                {
                    item.dj_ls_old = item.dj_ls;
                }
                else
                {
                    item.dj_ls = item.dj_ls_old.GetValueOrDefault();
                }

                // Promotion dates and times are kept only for a positive dj_tj that differs from
                // dj_ls. Any other record has all four promotion fields cleared.
                if (item.dj_tj > decimal.Zero && item.dj_tj != item.dj_ls)
                {
                    if (string.IsNullOrEmpty(item.rq_tj_b))
                    {
                        // A missing promotion start defaults to the first day of the current year,
                        // and a missing end defaults to the last day of the year ten years ahead.
                        item.rq_tj_b = DateTime.Now.ToString("yyyy-01-01");
                    }
                    if (string.IsNullOrEmpty(item.rq_tj_e))
                    {
                        item.rq_tj_e = DateTime.Now.AddYears(10).ToString("yyyy-12-31");
                    }
                    if (string.IsNullOrEmpty(item.cx_time_b))
                    {
                        // A missing time window defaults to the whole day, 00:00 to 23:59, before
                        // both values are normalised by ToTimeString.
                        item.cx_time_b = "00:00";
                    }
                    if (string.IsNullOrEmpty(item.cx_time_e))
                    {
                        item.cx_time_e = "23:59";
                    }
                    item.cx_time_b = item.cx_time_b.ToTimeString();
                    item.cx_time_e = item.cx_time_e.ToTimeString();
                    var tmp_minday = DateTime.Parse("1900-01-01");
                    // TryParse leaves DateTime.MinValue for text it cannot read. That value falls
                    // below the 1900-01-01 floor and is clamped to it, so a bad start date is
                    // stored as 1900-01-01 in yyyy-MM-dd form.
                    DateTime.TryParse(item.rq_tj_b, out DateTime dt);
                    if (dt < tmp_minday)
                    {
                        dt = tmp_minday;
                    }
                    item.rq_tj_b = dt.ToString("yyyy-MM-dd");
                    DateTime.TryParse(item.rq_tj_e, out DateTime dt2);
                    if (dt2 < tmp_minday)
                    {
                        dt2 = tmp_minday;
                    }
                    item.rq_tj_e = dt2.ToString("yyyy-MM-dd");
                }
                else
                {
                    item.rq_tj_b = "";
                    item.rq_tj_e = "";
                    item.cx_time_b = "";
                    item.cx_time_e = "";
                }

                // This runs after the promotion test, so an item with no promotion price still
                // ends with dj_tj equal to dj_ls, but with empty promotion dates.
                if (item.dj_tj <= decimal.Zero)
                {
                    item.dj_tj = item.dj_ls;
                }

                // Items sent by the label system are queued for the direct write below and are not
                // padded. All other items get their barcode and bm trimmed.
                if (priceFlow == PriceFlow.ESLSys)
                {
                    listUpdateMqtt.Add(item);
                }
                else
                {
                    item.barcode = item?.barcode?.Trim() ?? string.Empty;
                    // When flag_czfs is not 0, codes shorter than five characters are left-padded
                    // with zeros, so barcode "123" becomes "00123". Items with flag_czfs 0 keep
                    // short codes as they are.
                    if (item.barcode.Length < 5 && item.flag_czfs != 0)
                    {
                        item.barcode = item.barcode.PadLeft(5, '0');
                    }
                    item.bm = item?.bm?.Trim() ?? string.Empty;
                    if (item.bm.Length < 5 && item.flag_czfs != 0)
                    {
                        item.bm = item.bm.PadLeft(5, '0');
                    }
                }
            }

            //价签系统下发更新商品
            var countUpdateMqtt = 0;
            // Label-system items are written one by one inside a single transaction, and each
            // existing row gets a history record before it changes.
            DAL.ExecTransaction((conn, tran) =>
            {
                foreach (var item in listUpdateMqtt)
                {
                    // Only the creation date and the three prices are read, because those are all
                    // UpdateFlow and the date check need.
                    var db_model = DAL.QueryList<Tb_Shopsp>("select rq_create,dj_ls,dj_tj,dj_hy from tb_shopsp_cc where barcode='" + SqlValue(item.barcode) + "'").FirstOrDefault();
                    var rq_create = db_model?.rq_create;
                    // An incoming item is skipped unless its rq_create is strictly later than the
                    // stored one. Convert.ToDateTime of a null string gives DateTime.MinValue, so
                    // an item without a date never replaces a dated row.
                    if (!string.IsNullOrEmpty(rq_create) && Convert.ToDateTime(item.rq_create) <= Convert.ToDateTime(rq_create))
                    {
                        Log.Info("价签系统修改商品：本地商品日期较新不更新rq=" + rq_create + " barcode=" + item.barcode);
                        continue;
                    }

                    if (db_model != null)
                    {
                        // The history row takes its old prices from db_model and its new prices
                        // from the incoming item. It is inserted before the row changes.
                        var flow = this.UpdateFlow(db_model, item, priceFlow);
                        conn.Insert(flow, tran);
                    }

                    // An unknown barcode is inserted as a whole record. A known barcode has only
                    // the listed price, unit, name, mode, promotion and date columns overwritten,
                    // and every other column keeps its stored value.
                    if (db_model == null)
                    {
                        conn.Insert(item);
                        Log.Info("价签系统新增商品：" + JsonConvert.SerializeObject(item));
                    }
                    else
                    {
                        var dw = item.dw;

                        conn.Execute($"update tb_shopsp_cc set dj_ls = {item.dj_ls}, dw = '{SqlValue(dw)}' , mc = '{SqlValue(item.mc)}' , flag_czfs = {item.flag_czfs}, dj_tj = {item.dj_tj}, dj_hy = {item.dj_hy}, cx_time_b='{SqlValue(item.cx_time_b)}',cx_time_e='{SqlValue(item.cx_time_e)}', rq_tj_b = '{SqlValue(item.rq_tj_b)}',rq_tj_e = '{SqlValue(item.rq_tj_e)}',rq_create = '{SqlValue(item.rq_create)}' where barcode='{SqlValue(item.barcode)}'", tran);
                        Log.Info("价签系统修改商品：" + JsonConvert.SerializeObject(item));
                    }

                    // Only inserts and updates are counted. Items skipped by the date check add
                    // nothing.
                    countUpdateMqtt++;
                }
            });

            // Once any label-system item has been written, the staging path is skipped for the
            // whole batch. If every such item was skipped as older, execution carries on and the
            // same list goes through staging.
            if (countUpdateMqtt > 0)
            {
                return;
            }
            #endregion
            Log.Info($"总商品记录数：{list.Count()}");
            //去除批量导入数据重复
            var countAll = list.Count();
            // Exact duplicates are dropped using ModelComparer's equality. The count taken
            // afterwards also feeds the empty-name log below, so that log includes items removed
            // by the barcode grouping as well.
            list = list.Distinct(new ModelComparer()).ToList();
            var count = list.Count();
            Log.Info($"重复条码记录数：{countAll - list.Count()}");

            #region 相同条码过去
            // Where several records share one barcode, exactly one survives. Priority runs: not
            // deleted, valid and INT_CZ; then not deleted and valid with any other mode; then not
            // deleted but invalid; then deleted; then simply the first. For example, with a
            // deleted record, a valid piece-count record and a valid INT_CZ record, the INT_CZ one
            // is kept.
            var fgroup = list.GroupBy(x => x.barcode).ToList();
            if (fgroup.Count > 0)
            {
                //选称重的
                foreach (var gp in fgroup)
                {
                    var model1 = gp.FirstOrDefault(t => t.flag_delete == (int)DeletedFlag.No && t.flag_state == (int)ValidFlag.Valid && t.flag_czfs == (int)FunType.INT_CZ);
                    //选计件的
                    if (model1 == null)
                    {
                        model1 = gp.FirstOrDefault(t => t.flag_delete == (int)DeletedFlag.No && t.flag_state == (int)ValidFlag.Valid && t.flag_czfs != (int)FunType.INT_CZ);
                    }
                    if (model1 == null)
                    {
                        model1 = gp.FirstOrDefault(t => t.flag_delete == (int)DeletedFlag.No && t.flag_state == (int)ValidFlag.Invalid);
                    }
                    if (model1 == null)
                    {
                        model1 = gp.FirstOrDefault(t => t.flag_delete == (int)DeletedFlag.Yes);
                    }
                    if (model1 == null)
                    {
                        model1 = gp.FirstOrDefault();
                    }
                    //移除多余相同的
                    if (model1 != null)
                    {
                        // The other members of the group are removed from list itself, so later
                        // lookups by barcode find a single record.
                        foreach (var item in gp.Where(t => !t.Equals(model1)).ToList())
                        {
                            list.Remove(item);
                        }
                    }
                }
            }
            #endregion

            //过滤掉名称为空的
            list = list.Where(t => !string.IsNullOrEmpty(t.mc)).ToList();
            // Items removed by the barcode grouping are included in this logged total as well as
            // items with empty names.
            if (count > list.Count)
            {
                Log.Info($"过滤商品名称为空的数据，共{count - list.Count}条");
            }

            #region 新增商品批量重复，因此增加一次按条码的过滤和唯一ID
            Log.Info("新增商品临时表开始");
            foreach (var item in list)
            {
                // This last cleanup runs only on the records that will be staged, so every one has
                // a trimmed name, a zjm, a unit, a creation time and an id.
                item.mc = item?.mc?.Trim() ?? "";
                if (string.IsNullOrEmpty(item.zjm))
                {
                    item.zjm = WordsHelper.GetFirstPinyin(item.mc);
                }
                if (string.IsNullOrEmpty(item.dw))
                {
                    // An empty unit defaults to 千克 for INT_CZ items and to 个 for all others.
                    if (item.flag_czfs == (int)FunType.INT_CZ)
                    {
                        item.dw = "千克";
                    }
                    else
                    {
                        item.dw = "个";
                    }
                }
                if (string.IsNullOrEmpty(item.rq_create))
                {
                    item.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
                item.barcode = item?.barcode?.Trim();
                item.bm = item?.bm?.Trim();
                item.zjm = item?.zjm?.Trim() ?? "";
                item.plu = item?.plu?.Trim() ?? "";
                item.dw = item?.dw?.Trim() ?? "";
                // Records without an id get a new GUID, and id_sp falls back to that id, so new
                // products always reach staging with both keys.
                if (string.IsNullOrEmpty(item.id))
                {
                    item.id = Guid.NewGuid().ToString();
                }
                if (string.IsNullOrEmpty(item.id_sp))
                {
                    item.id_sp = item.id;
                }
            }


            //先写临时表方便后续处理，减轻内存压力
            var listTmp = list.Mapper<Tb_Shopsp_Tmp, Tb_Shopsp>();
            // The staged copies all share one creation timestamp, overwriting the per-item values
            // set above. Rows that become new products therefore carry the batch time.
            var rq_create_tmp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            foreach (var item in listTmp)
            {
                item.rq_create = rq_create_tmp;
            }
            var res = 0;
            // The staging table is emptied and refilled in one transaction, in batches of 500, so
            // it holds exactly this batch.
            DAL.ExecTransaction((conn, tran) =>
            {
                conn.Execute("delete from tb_shopsp_cc_tmp", tran);
                res = conn.BatchInsert(listTmp, 500, tran);
            });
            Log.Info($"新增商品临时表结束，共{res}条");
            #endregion

            #region 更新商品
            //要名称修改的，直接替换
            var listNeedUpdate = new List<Tb_Shopsp>();

            var erroridlist = new List<string>();

            #region ID相同，条码不同
            // These staged rows have an id already in tb_shopsp_cc but a barcode that table does
            // not yet hold, which means a known product now has a new barcode.
            var bm_list = DAL.QueryList<Tb_Shopsp_Tmp>("select * from tb_shopsp_cc_tmp where id in (select id from tb_shopsp_cc) and barcode not in (select barcode from tb_shopsp_cc);").ToList();
            if (bm_list.Count > 0)
            {
                // The whole product table is loaded once, and matching is done in memory by id.
                var listold = DAL.QueryList<Tb_Shopsp>();
                foreach (var item in bm_list.Mapper<Tb_Shopsp, Tb_Shopsp_Tmp>())
                {
                    // The lookup returns the objects held in list, so changes made below also
                    // apply to the records used later in AddRang.
                    var tmpitem = list.FirstOrDefault(t => t.id == item.id);
                    var dbitem = listold.FirstOrDefault(t => t.id == item.id);
                    if (tmpitem != null && dbitem != null)
                    {
                        tmpitem.id = dbitem.id;
                        tmpitem.id_sp = dbitem.id_sp;
                        // With update_price off, stored prices and promotion settings replace the
                        // incoming ones, and only the other fields change.
                        if (!update_price)
                        {
                            tmpitem.dj_ls = dbitem.dj_ls;
                            tmpitem.dj_ls_old = dbitem.dj_ls_old;
                            tmpitem.dj_tj = dbitem.dj_tj;
                            tmpitem.rq_tj_b = dbitem.rq_tj_b;
                            tmpitem.rq_tj_e = dbitem.rq_tj_e;
                            tmpitem.cx_time_b = dbitem.cx_time_b;
                            tmpitem.cx_time_e = dbitem.cx_time_e;
                        }
                        if (tmpitem.bm == dbitem.bm && tmpitem.mc != dbitem.mc)
                        {
                            erroridlist.Add(tmpitem.id_sp);
                        }
                        // With only_update_fields on, the update starts from a copy of the stored
                        // row with just nine incoming fields applied. Every other column keeps its
                        // stored value.
                        if (only_update_fields)
                        {
                            var item2 = dbitem.Mapper<Tb_Shopsp, Tb_Shopsp>();
                            item2.mc = tmpitem.mc;
                            item2.bm = tmpitem.bm;
                            item2.barcode = tmpitem.barcode;
                            item2.dj_ls = tmpitem.dj_ls;
                            item2.dj_tj = tmpitem.dj_tj;
                            item2.plu = tmpitem.plu;
                            item2.yxq = tmpitem.yxq;
                            item2.dw = tmpitem.dw;
                            item2.flag_czfs = tmpitem.flag_czfs;
                            listNeedUpdate.Add(item2);
                        }
                        else
                        {
                            listNeedUpdate.Add(tmpitem);
                        }
                    }
                }
            }
            #endregion

            #region 条码相同，其他不同
            // These staged rows share a barcode with an existing product, so they are candidates
            // for updating that product.
            var bm1_list = DAL.QueryList<Tb_Shopsp_Tmp>("select * from tb_shopsp_cc_tmp where barcode in (select barcode from tb_shopsp_cc);").ToList();
            if (bm1_list.Count > 0)
            {
                var listold1 = DAL.QueryList<Tb_Shopsp>();
                foreach (var item in bm1_list.Mapper<Tb_Shopsp, Tb_Shopsp_Tmp>())
                {
                    // Barcodes in list are unique after the grouping above, so this finds the
                    // single surviving record.
                    var tmpitem = list.FirstOrDefault(t => t.barcode == item.barcode);
                    var dbitem = listold1.FirstOrDefault(t => t.barcode == item.barcode);
                    if (tmpitem != null && dbitem != null)
                    {
                        // The incoming record takes the stored id and id_sp, so the later Update
                        // targets the existing row. Any id it arrived with is discarded.
                        tmpitem.id = dbitem.id;
                        tmpitem.id_sp = dbitem.id_sp;
                        if (!update_price)
                        {
                            tmpitem.dj_ls = dbitem.dj_ls;
                            tmpitem.dj_ls_old = dbitem.dj_ls_old;
                            tmpitem.dj_tj = dbitem.dj_tj;
                            tmpitem.rq_tj_b = dbitem.rq_tj_b;
                            tmpitem.rq_tj_e = dbitem.rq_tj_e;
                            tmpitem.cx_time_b = dbitem.cx_time_b;
                            tmpitem.cx_time_e = dbitem.cx_time_e;
                        }
                        //电子价签
                        if (string.IsNullOrEmpty(tmpitem.lablecode))
                        {
                            tmpitem.lablecode = dbitem.lablecode;
                        }

                        if (tmpitem.bm == dbitem.bm && tmpitem.mc != dbitem.mc)
                        {
                            erroridlist.Add(tmpitem.id_sp);
                        }
                        // A barcode match is only queued when at least one of these fields
                        // differs. A change confined to another column, such as lablecode, gives
                        // no update. Records matched by id above are queued without this check.
                        if (tmpitem.mc != dbitem.mc
                        || tmpitem.dj_ls != dbitem.dj_ls
                        || tmpitem.dw != dbitem.dw
                        || tmpitem.flag_delete != dbitem.flag_delete
                        || tmpitem.flag_state != dbitem.flag_state
                        || tmpitem.dj_tj != dbitem.dj_tj
                        || tmpitem.dj_hy != dbitem.dj_hy
                        || tmpitem.gg != dbitem.gg
                        || tmpitem.cd != dbitem.cd
                        || tmpitem.flag_czfs != dbitem.flag_czfs
                        || tmpitem.barcode != dbitem.barcode
                        || tmpitem.bm != dbitem.bm
                        || tmpitem.zjm != dbitem.zjm
                        || tmpitem.bz != dbitem.bz
                        || tmpitem.brand != dbitem.brand
                        || tmpitem.rj != dbitem.rj
                        || tmpitem.plu != dbitem.plu
                        || tmpitem.rq_tj_b != dbitem.rq_tj_b
                        || tmpitem.rq_tj_e != dbitem.rq_tj_e
                        || tmpitem.id_gys != dbitem.id_gys
                        || tmpitem.id_spfl != dbitem.id_spfl
                        || tmpitem.bm_gz != dbitem.bm_gz
                        || tmpitem.cx_time_b != dbitem.cx_time_b
                        || tmpitem.cx_time_e != dbitem.cx_time_e
                        || tmpitem.yxq != dbitem.yxq)
                        {
                            if (only_update_fields)
                            {
                                // Same field subset as the id-matched case, so both paths update a
                                // product the same way when only_update_fields is on.
                                var item2 = dbitem.Mapper<Tb_Shopsp, Tb_Shopsp>();
                                item2.mc = tmpitem.mc;
                                item2.bm = tmpitem.bm;
                                item2.barcode = tmpitem.barcode;
                                item2.dj_ls = tmpitem.dj_ls;
                                item2.dj_tj = tmpitem.dj_tj;
                                item2.plu = tmpitem.plu;
                                item2.yxq = tmpitem.yxq;
                                item2.dw = tmpitem.dw;
                                item2.flag_czfs = tmpitem.flag_czfs;
                                listNeedUpdate.Add(item2);
                            }
                            else
                            {
                                listNeedUpdate.Add(tmpitem);
                            }
                        }
                    }
                }
            }
            #endregion

            #region 更新变动商品
            if (listNeedUpdate.Any())
            {
                Log.Info("更新商品表开始");
                var countUpdate = 0;
                // All queued updates run in one transaction, each preceded by a history row where
                // the barcode already exists.
                DAL.ExecTransaction((conn, tran) =>
                {
                    foreach (var item in listNeedUpdate)
                    {
                        // For a product whose barcode changed, the new barcode is not yet in the
                        // table, so no history row is written for it.
                        var db_model = DAL.QueryList<Tb_Shopsp>("select rq_create,dj_ls,dj_tj,dj_hy from tb_shopsp_cc where barcode='" + SqlValue(item.barcode) + "'").FirstOrDefault();
                        if (db_model != null)
                        {
                            var flow = UpdateFlow(db_model, item, priceFlow);
                            conn.Insert(flow, tran);
                        }

                        conn.Update(item, tran);

                        countUpdate++;
                    }
                });

                Log.Info($"更新商品表结束，共{countUpdate}条");
            }
            #endregion

            #region 商品其他数据新增
            // Staged rows whose barcode and id are both absent from tb_shopsp_cc count as new
            // products.
            if (Convert.ToInt32(DAL.Get("select count(1) from tb_shopsp_cc_tmp where barcode not in (select barcode from tb_shopsp_cc) and id not in (select id from tb_shopsp_cc);")) > 0)
            {
                var newitems = DAL.QueryList<Tb_Shopsp>("select * from tb_shopsp_cc_tmp where barcode not in (select barcode from tb_shopsp_cc) and id not in (select id from tb_shopsp_cc);");
                if (newitems.Any())
                {
                    //电子价签同步商品
                    if (BaseUtil.ini.GetValue("ESLSETTING", "MQTT") == "1")
                    {
                        Log.Info("新增商品数据添加到同步价签表");
                        //新商品添加进来，自动把同步数据也同时加进来
                        AddESL(newitems.ToList());
                    }

                    listNeedUpdate.AddRange(newitems);
                }
                Log.Info("新增商品表开始");
                // INSERT ... SELECT * relies on tb_shopsp_cc_tmp having the same columns, in the
                // same order, as tb_shopsp_cc.
                var res1 = DAL.Execute("insert into tb_shopsp_cc select * from tb_shopsp_cc_tmp where barcode not in (select barcode from tb_shopsp_cc) and id not in (select id from tb_shopsp_cc);");
                Log.Info($"新增商品表结束，共{res1}条");
                // The staging table is only emptied in this branch. Otherwise its rows stay until
                // the next AddRang clears it.
                DAL.Execute("delete from tb_shopsp_cc_tmp");
            }
            #endregion

            //电子价签商品信息同步
            if (listNeedUpdate.Any() && BaseUtil.ini.GetValue("PRODUCT", "AutoSendLabel") == "1")
            {
                Log.Info("更新商品数据添加到同步价签表");
                AddESL(listNeedUpdate);
            }
            #endregion
        }

        /// <summary>
        /// 新增电子价签同步
        /// </summary>
        /// <param name="listNeedUpdate">需要同步的商品</param>
        public List<CyESLModel> AddESL(List<Tb_Shopsp> listNeedUpdate)
        {
            // Returns the products rejected by the format checks, each with its error text.
            // Accepted ones are written to the label tables.
            var errorlist = new List<CyESLModel>();
            try
            {
                var id_shop = BaseUtil.ini.GetValue("PRODUCT", "ESLSHOP");

                var dblist = new List<ThirdItem>();
                var sptj_list = new List<Tb_Upload_Sptj>();
                var now = DateTime.Now;
                // A single numeric timestamp is shared as nlast_client by every row written in
                // this call. If it does not parse, the value is 0.
                var timestamp = BaseBLL.GetTimeStamp();
                long.TryParse(timestamp, out long nlast);
                foreach (var item in listNeedUpdate)
                {
                    CyESLModel shopESL = new CyESLModel();
                    //变动赋值
                    shopESL.barcode = item.barcode.Replace("'", "");
                    shopESL.bm = item.bm.Replace("'", "");
                    // A yxq of 0 is sent as an empty string rather than "0".
                    shopESL.bzq = item.yxq == 0 ? "" : item.yxq.ToString();
                    shopESL.cd = item.cd;
                    shopESL.dj_ls = item.dj_ls;
                    shopESL.dj_cx = item.dj_tj;
                    shopESL.dj_hy = item.dj_hy;
                    shopESL.dw = item.dw;
                    shopESL.flag_state = item.flag_state;
                    shopESL.gg = item.gg;
                    shopESL.mc = item.mc;
                    shopESL.flag_czfs = item.flag_czfs;
                    shopESL.cx_start = item.rq_tj_b;
                    shopESL.cx_end = item.rq_tj_e;
                    shopESL.cx_time_b = item.cx_time_b;
                    shopESL.cx_time_e = item.cx_time_e;
                    shopESL.qrcode = item.qrcode;
                    shopESL.brand = item.brand;
                    shopESL.bz = item.bz;
                    shopESL.flag_delete = item.flag_delete;

                    // Each check rejects an "&" and enforces a length limit, and the first failure
                    // skips the item. mc must be present and at most 80 characters; bm and barcode
                    // must be present and at most 30.
                    if (string.IsNullOrEmpty(item.mc) || item.mc.Contains("&") || item.mc.Length > 80)
                    {
                        shopESL.error = "名称数据格式错误";
                        errorlist.Add(shopESL);
                        continue;
                    }

                    if (string.IsNullOrEmpty(item.bm) || item.bm.Contains("&") || item.bm.Length > 30)
                    {
                        shopESL.error = "编码数据格式错误";
                        errorlist.Add(shopESL);
                        continue;
                    }

                    if (string.IsNullOrEmpty(item.barcode) || item.barcode.Contains("&") || item.barcode.Length > 30)
                    {
                        shopESL.error = "条码数据格式错误";
                        errorlist.Add(shopESL);
                        continue;
                    }

                    // The optional text fields are checked only when present. dw allows 20
                    // characters, qrcode 500, and gg, brand, cd and bz 60 each.
                    if (!string.IsNullOrEmpty(item.dw))
                    {
                        if (item.dw.Contains("&") || item.dw.Length > 20)
                        {
                            shopESL.error = "单位数据格式错误";
                            errorlist.Add(shopESL);
                            continue;
                        }
                    }

                    if (!string.IsNullOrEmpty(item.gg))
                    {
                        if (item.gg.Contains("&") || item.gg.Length > 60)
                        {
                            shopESL.error = "规格数据格式错误";
                            errorlist.Add(shopESL);
                            continue;
                        }
                    }

                    if (!string.IsNullOrEmpty(item.brand))
                    {
                        if (item.brand.Contains("&") || item.brand.Length > 60)
                        {
                            shopESL.error = "品牌数据格式错误";
                            errorlist.Add(shopESL);
                            continue;
                        }
                    }

                    if (!string.IsNullOrEmpty(item.cd))
                    {
                        if (item.cd.Contains("&") || item.cd.Length > 60)
                        {
                            shopESL.error = "产地数据格式错误";
                            errorlist.Add(shopESL);
                            continue;
                        }
                    }

                    if (!string.IsNullOrEmpty(item.qrcode))
                    {
                        if (item.qrcode.Contains("&") || item.qrcode.Length > 500)
                        {
                            shopESL.error = "二维码数据格式错误";
                            errorlist.Add(shopESL);
                            continue;
                        }
                    }

                    if (!string.IsNullOrEmpty(item.bz))
                    {
                        if (item.bz.Contains("&") || item.bz.Length > 60)
                        {
                            shopESL.error = "备注数据格式错误";
                            errorlist.Add(shopESL);
                            continue;
                        }
                    }

                    var flag_state = item.flag_state;
                    // A deleted product is sent with ValidFlag.Invalid, whatever its own
                    // flag_state says.
                    if (item.flag_delete == (int)DeletedFlag.Yes)
                    {
                        flag_state = (int)ValidFlag.Invalid;
                    }
                    ThirdItem model = new ThirdItem();
                    // Each call creates a new upper-cased GUID per product, so syncing the same
                    // product twice gives two separate ThirdItem rows.
                    model.id = Guid.NewGuid().ToString().ToUpper();//绿标的ID
                    model.barcode = item.barcode.Replace("'", "");
                    model.bm = item.bm.Replace("'", "");
                    model.bzq = item.yxq == 0 ? "" : item.yxq.ToString();
                    model.cd = item.cd;
                    model.dj_ls = item.dj_ls;
                    model.dj_cx = item.dj_tj;
                    model.dj_hy = item.dj_hy;
                    model.dw = item.dw;
                    model.flag_state = flag_state;
                    model.gg = item.gg;
                    model.id_shop = id_shop;
                    model.mc = item.mc;
                    model.rq_create = DateTime.Now;
                    model.id_sp = item.id;//各自店铺的ID
                    model.flag_czfs = item.flag_czfs;//普通-0 称重-1 计件-2
                    model.cx_start = item.rq_tj_b;
                    model.cx_end = item.rq_tj_e;
                    model.cx_time_b = item.cx_time_b;
                    model.cx_time_e = item.cx_time_e;
                    model.qrcode = item.qrcode;
                    model.brand = item.brand;
                    model.bz = item.bz;
                    model.nlast_client = nlast;
                    model.flag_delete = item.flag_delete;

                    dblist.Add(model);
                    // A promotion still in the future is recorded for later upload, but only when
                    // dj_tj_column is positive and rq_tj_b parses to a time after this call
                    // started. An unreadable date becomes DateTime.MinValue and is never in the
                    // future.
                    if (item.dj_tj_column != null && item.dj_tj_column > decimal.Zero && !string.IsNullOrEmpty(item.rq_tj_b))
                    {
                        DateTime.TryParse(item.rq_tj_b, out DateTime rqbegin);
                        if (rqbegin > now)
                        {
                            // The existing Tb_Upload_Sptj rows are counted with id_sp as the
                            // parameter. When any are found, no second pending row is added.
                            var count = DAL.Count<Tb_Upload_Sptj>(new General.Parameter<string>(item.id_sp));
                            if (count <= 0)
                            {
                                var sptj = new Tb_Upload_Sptj() { id = Guid.NewGuid().ToString(), flag_state = 0, id_sp = item.id_sp, rq_tj_b = item.rq_tj_b, rq_tj_e = item.rq_tj_e };
                                sptj_list.Add(sptj);
                                Log.Info($"新增未生效的促销商品：{item.mc}、{sptj.rq_tj_b}-{sptj.rq_tj_e}、{item.dj_tj_column}");
                            }
                        }
                    }
                }

                // Both lists are written only after every product has been checked, and an
                // exception anywhere above means neither is written.
                DAL.BatchInsert(dblist);
                DAL.BatchInsert(sptj_list);

                if (errorlist != null && errorlist.Any())
                {
                    Log.Info("价签同步商品错误数据列表：" + JsonConvert.SerializeObject(errorlist));
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the caller only sees the errors collected
                // up to that point.
                Log.Info("Exception=>" + ex.Message);
            }

            return errorlist;
        }

        /// <summary>
        /// 查询商品数据
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public List<Tb_Shopsp> GetList(Hashtable ht = null)
        {
            // Rows come back filtered by ht, and each one is adjusted for display before being
            // returned.
            var list = DAL.QueryList<Tb_Shopsp>(ht).ToList();
            foreach (var model in list)
            {
                model.mc_czfs = model.mc_czfs.ToLang();
                // The category and supplier display fields are filled from the raw ids when those
                // ids are present.
                if (!string.IsNullOrEmpty(model.id_spfl))
                {
                    model.mc_spfl = model.id_spfl;
                }
                if (!string.IsNullOrEmpty(model.id_gys))
                {
                    model.bm_gys = model.id_gys;
                }
                model.action1 = model.action1.ToLang();
                model.mc_czfs = model.mc_czfs.ToLang();
            }
            return list;
        }

        /// <summary>
        /// 获取商品分类
        /// </summary>
        /// <returns></returns>
        public List<Tb_Spfl> GetCategoryIdList()
        {
            var list = new List<Tb_Spfl>();
            try
            {
                var tableName = "tb_shopsp";
                // The DLL build reads tb_shopsp and every other build reads tb_shopsp_cc. The same
                // switch appears in GetItemData.
                if (PUtil.TYPE != PTYPE.DLL)
                {
                    tableName = "tb_shopsp_cc";
                }
                // This returns each distinct id_spfl among products whose flag_czfs is not 0,
                // aliased as id so it fits Tb_Spfl. Any error gives an empty list.
                return DAL.QueryList<Tb_Spfl>("select id_spfl id from " + tableName + " where flag_czfs !=0 group by id_spfl").ToList();
            }
            catch (Exception)
            {
            }
            return list;
        }

        /// <summary>
        /// 批量删除条码对应商品数据
        /// </summary>
        /// <param name="list"></param>
        public void BatchDelete(List<Tb_Shopsp> list)
        {
            // A null or empty list wipes the product, label, pending-promotion, category and
            // hotkey tables completely.
            if (list == null || !list.Any())
            {
                DAL.Execute("delete from tb_shopsp_cc;");
                DAL.Execute("delete from tb_shopsp_esl;");
                DAL.Execute("delete from tb_upload_sptj;");
                DAL.Execute("delete from tb_spfl;");
                DAL.Execute("delete from tb_Scale_Hotkey;");
            }
            else
            {
                // Builds the quoted IN list. Barcodes A1 and B'2 produce ",'A1','B''2'", and the
                // leading comma is removed before use.
                StringBuilder b = new StringBuilder();
                foreach (var item in list)
                {
                    b.Append($",'{SqlValue(item.barcode)}'");
                }
                if (b.Length > 0)
                {
                    b.Remove(0, 1);
                }
                // Label rows for the same barcodes are deleted next, so deleted products leave no
                // label entries behind.
                DAL.Execute($"delete from tb_shopsp_cc where barcode in ({b.ToString()});");

                //删除的时候把价签也一起删除
                DAL.Execute($"delete from tb_shopsp_esl where barcode in ({b.ToString()});");
            }

            // Once no products remain, categories and hotkeys are cleared as well, whichever
            // branch ran.
            if (Convert.ToInt32(DAL.Get("select count(1) from tb_shopsp_cc;")) == 0)
            {
                DAL.Execute("delete from tb_spfl;");
                DAL.Execute("delete from tb_Scale_Hotkey;");
            }
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void ClearDelete()
        {
            // This removes only product rows flagged deleted. Their rows in tb_shopsp_esl are left
            // in place.
            DAL.Execute($"delete from tb_shopsp_cc where flag_delete=1;");
        }

        /// <summary>
        /// 获取商品数据，电子价签
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetItemData(Hashtable ht)
        {
            var result = new BaseResult();
            try
            {
                // In the DLL build, dj_tj comes from a tb_promote row that is active on the
                // current date for id_shop or shop '0'. Other builds read tb_shopsp_cc directly.
                // Both versions return only rows with flag_state 1, not deleted, and flag_czfs 1
                // or 2.
                var tableName = $@"select 
                                ( case when sp.flag_czfs = 1 then '称重' when sp.flag_czfs = 2 then '计件' else '普通' end ) mc_czfs,	
                                sp.id, sp.bm, sp.mc, sp.color, sp.size, sp.dw, sp.gg, sp.barcode,
                                sp.dj_ls as dj_yj, sp.dj_hy, sp.dj_jh, promote.result_1 dj_tj, 
                                promote.day_b rq_tj_b, promote.day_e rq_tj_e, sp.dj_hy2,	
                                sp.dj_hy3, sp.dj_pf, sp.yxq yxq, sp.cd, sp.bz, sp.rq_create, 
                                sp.flag_czfs, sp.flag_state, sp.flag_delete, sp.zjm, sp.id_spfl, sp.id_gys, spfl.mc mc_spfl,	
                                spfl.bm bm_spfl, spfl.path path_spfl, gys.mc mc_gys, gys.bm bm_gys, shop.mc name_shop, shop.bm bm_shop 
                                from tb_shopsp sp 
                                left join tb_spfl spfl on spfl.id = sp.id_spfl 
                                left join tb_gys gys on gys.id = sp.id_gys 
                                left join tb_shop shop on shop.id = sp.id_shop 
                                left join tb_promote promote on promote.id_object = sp.id_sp and promote.style = 'dp' and promote.preferential = 'tj' and promote.day_b <= datetime('now') and datetime('now') <= promote.day_e and promote.flag_stop = 0 and promote.flag_delete = 0 
                                    and exists ( select id_bill from tb_promote_shop where id_bill = promote.id_bill and ( id_shop = '0' or id_shop = '{id_shop}' ) ) 
                                where sp.flag_state = 1 and sp.flag_delete = 0 and ( sp.flag_czfs = 1 or sp.flag_czfs = 2 )";
                if (PUtil.TYPE != PTYPE.DLL)
                {
                    tableName = $@"select (case when sp.flag_czfs=1 then '称重' when sp.flag_czfs=2 then '计件' else '普通' end) mc_czfs, sp.*,spfl.path as path_spfl
from tb_shopsp_cc sp
left join tb_spfl spfl on sp.id_spfl=spfl.id
where sp.flag_state=1 and sp.flag_delete=0 and(sp.flag_czfs=1 or sp.flag_czfs=2)";
                }
                var id_spfl = $"{ht["id_spfl"]}";
                // page is zero-based. If page or pageSize fails to parse it becomes 0, and a
                // pageSize of 0 returns an empty page while the total count is still reported.
                _ = int.TryParse($"{ht["page"]}", out int page);
                _ = int.TryParse($"{ht["pageSize"]}", out int pageSize);
                var compoundquery = $"{ht["compoundquery"]}";
                var ids = $"{ht["ids"]}";
                var id_gsjg = $"{ht["id_gsjg"]}";
                // An id in ht narrows the query in SQL. All other filters are applied in memory
                // after the rows are loaded.
                if (ht.ContainsKey("id"))
                {
                    var id = $"{ht["id"]}";
                    tableName += $" and sp.id='{SqlValue(id)}'";
                }
                var db_list = DAL.QueryList<Tb_Shopsp>(tableName).OrderBy(t => t.barcode).ToList();
                if (!string.IsNullOrEmpty(ids))
                {
                    // ids is matched as raw text, so a product is kept when its id appears
                    // anywhere inside that string.
                    db_list = db_list.Where(t => ids.Contains(t.id)).ToList();
                }
                var list_no_page = db_list.Mapper<Tb_Shopsp, Tb_Shopsp>();

                // Category filtering ignores -1, 0 and empty values. The separator is the first
                // character of the first non-empty path_spfl, or "/" when there is none.
                if (!string.IsNullOrEmpty(id_spfl) && id_spfl != "-1" && id_spfl != "0")
                {
                    var path = "/";
                    var first = list_no_page.FirstOrDefault(t => t != null && !string.IsNullOrEmpty(t.path_spfl))?.path_spfl;
                    if (!string.IsNullOrEmpty(first))
                    {
                        path = first.Substring(0, 1);
                    }
                    // Both the path and the id are wrapped in separators so that only whole
                    // segments match. With path "/1/12" and id "12", "//1/12/" contains "/12/",
                    // but id "2" gives "/2/", which is not found.
                    list_no_page = list_no_page.Where(t => t.path_spfl != null && (path + t.path_spfl + path).Contains(path + id_spfl + path)).ToList();
                }

                if (!string.IsNullOrEmpty(compoundquery))
                {
                    // The name, barcode and bm matches are case-sensitive. Only zjm is compared in
                    // lower case.
                    list_no_page = list_no_page.Where(t => (t.mc != null && t.mc.Contains(compoundquery)) || (t.barcode != null && t.barcode.Contains(compoundquery))
                    || (t.bm != null && t.bm.Contains(compoundquery)) || (t.zjm != null && t.zjm.ToLower().Contains(compoundquery.ToLower()))).ToList();
                }

                if (!string.IsNullOrEmpty(id_gsjg))
                {
                    list_no_page = list_no_page.Where(t => t.id_gys == id_gsjg).ToList();
                }

                // Page 2 with pageSize 20 skips 40 rows and takes the next 20.
                var list = list_no_page.Skip(page * pageSize).Take(pageSize).ToList();
                foreach (var item in list)
                {
                    item.mc_czfs = item.mc_czfs.ToLang();
                }
                result.Data = list;
                result.Level = ErrorLevel.Warning;
                result.Success = true;
                result.Message.Clear();
                // On success, Message carries the total number of rows before paging, and Data
                // carries only the requested page.
                result.Message.Add(list_no_page.Count.ToString());
                return result;
            }
            catch (Exception ex)
            {
                Log.Info("GetItemData=>Exception=>" + ex.Message);
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("获取商品数据失败");
                return result;
            }
        }

        /// <summary>
        /// 获取商品分类数据
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetCategoryData(Hashtable ht)
        {
            var result = new BaseResult();
            try
            {
                var list = DAL.QueryList<Tb_Spfl>();
                foreach (var item in list)
                {
                    // id_father is copied into id_parent, the reverse of the mapping AddCategory
                    // applies to incoming categories.
                    item.id_parent = item.id_father;
                }
                result.Data = list;
                result.Level = ErrorLevel.Warning;
                result.Success = true;
                result.Message.Clear();
                result.Message.Add("获取成功");
                return result;
            }
            catch (Exception ex)
            {
                Log.Info("GetCategoryData=>Exception=>" + ex.Message);
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("获取商品分类数据失败");
                return result;
            }
        }

        /// <summary>
        /// 电子价签，上捞商品资料
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public BaseResult Async(string ip)
        {
            var result = new BaseResult();
            result.Success = true;
            try
            {
                // The product list is pulled from port 8686 on the given host with id=2.
                var pull_url = $"http://{ip}:8686?id=2";

                var client = new WebClient();
                var res = client.DownloadString(pull_url);
                // An empty body, a download error or a deserialisation error all end in the same
                // failure result, with the message 连接不成功.
                if (!string.IsNullOrEmpty(res))
                {
                    var list = JsonConvert.DeserializeObject<List<Tb_Shopsp>>(res, false);
                    // A body that parses to no records reports 没有商品数据 instead.
                    if (list == null || !list.Any())
                    {
                        result.Success = false;
                        result.Message.Add("没有商品数据");
                        return result;
                    }
                    Log.Info($"上捞到商品共{list.Count}条");

                    result.Success = true;
                    result.Data = list;
                    return result;
                }
            }
            catch (Exception ex)
            {
                Log.Info("Tb_ShopspBLL=>Async=>Exception=>" + ex.Message);
            }

            result.Success = false;
            result.Message.Clear();
            result.Message.Add("连接不成功");
            return result;
        }

        /// <summary>
        /// 绿标系统下发商品资料
        /// </summary>
        /// <param name="list"></param>
        public void AddItems(List<Tb_Shopsp> list)
        {
            try
            {
                // The records are copied into Tb_Shopsp_Ext, and each copy is linked back to the
                // first source record with the same id to read its category text.
                var dbList = list.Mapper<Tb_Shopsp_Ext, Tb_Shopsp>();

                //这里需要对所有的数据重新整理
                foreach (var item in dbList)
                {
                    var originItem = list.FirstOrDefault(t => t.id == item.id);
                    // Every product is assigned shop "1", matching the single shop row written
                    // below. id_kcsp is set equal to id.
                    item.id_shop = "1";
                    item.id_kcsp = item.id;
                    string mc_spfl = originItem.mc_spfl;
                    // Category text in the form "code-name" gives id_spfl the code part.
                    // "0101-Fruit" gives "0101". Text without a dash leaves the mapped id_spfl as
                    // it was.
                    if (!string.IsNullOrEmpty(mc_spfl) && mc_spfl.Contains("-"))
                    {
                        string[] tmp = mc_spfl.Split('-');
                        if (tmp.Length > 1)
                        {
                            item.id_spfl = tmp[0];
                        }
                    }

                    // Products still without a category get "-1".
                    if (string.IsNullOrEmpty(item.id_spfl))
                    {
                        item.id_spfl = "-1";
                    }
                }

                var categoryList = new List<Tb_Spfl>();
                foreach (var group in list.GroupBy(x => x.mc_spfl).Select(gp => new Tb_Shopsp { mc_spfl = gp.Key }).ToList())
                {
                    var mc_spfl = group.mc_spfl;
                    if (!string.IsNullOrEmpty(mc_spfl) && mc_spfl.Contains("-"))
                    {
                        string[] tmp = mc_spfl.Split('-');
                        if (tmp.Length > 1)
                        {
                            var model = new Tb_Spfl()
                            {
                                id = tmp[0],
                                bm = tmp[0],
                                mc = tmp[1],
                                id_father = "0",
                                path = tmp[0]
                            };
                            categoryList.Add(model);
                        }
                    }
                }

                // The shop table is replaced with one shop whose id, bm and mc are all "1".
                var shopList = new List<Tb_Shop>() { new Tb_Shop() { bm = "1", id = "1", mc = "1" } };

                if (shopList.Any())
                {
                    DAL.ExecTransaction((conn, tran) =>
                    {
                        conn.Execute("delete from tb_shop", tran);
                        conn.BatchInsert(shopList, 500, tran);
                    });
                }

                #region 新增
                var res = 0;
                // When READTYPE under REMEMBER is "1", tb_shopsp is fully replaced. Otherwise each
                // product is updated by id or collected for insert, and records with an empty id
                // are skipped entirely.
                var flag_zl = BaseUtil.ini.GetValue("REMEMBER", "READTYPE") == "1";
                DAL.ExecTransaction((conn, tran) =>
                {
                    if (flag_zl)
                    {
                        conn.Execute("delete from tb_shopsp", tran);
                        res = conn.BatchInsert(dbList, 500, tran);
                    }
                    else
                    {
                        var updateTotal = 0;
                        var newList = new List<Tb_Shopsp_Ext>();
                        foreach (var db_model in dbList)
                        {
                            if (!string.IsNullOrEmpty(db_model.id))
                            {
                                // The existing row is looked up by id. If found, the product is
                                // updated in place; if not, it is queued for the batch insert
                                // after the loop.
                                var db_old = DAL.GetItem<Tb_Shopsp_Ext>(new SQLParam<string>(db_model.id));
                                if (db_old != null)
                                {
                                    conn.Update(db_model, tran);
                                    updateTotal++;
                                }
                                else
                                {
                                    newList.Add(db_model);
                                }
                            }
                        }
                        Log.Info($"更新商品数据结束，共{updateTotal}条");
                        res = conn.BatchInsert(newList, 500, tran);
                    }
                    // id_spfl currently holds a category code, and this maps it to the id of the
                    // tb_spfl row whose bm matches. It runs over every row in tb_shopsp, so any
                    // value that matches no bm becomes -1. For example, "0101" becomes the id of
                    // the category whose bm is "0101".
                    conn.Execute("update tb_shopsp set id_spfl = IfNULL((select id from tb_spfl where tb_shopsp.id_spfl = tb_spfl.bm),'-1')");
                });
                Log.Info($"新增商品数据结束，共{res}条");
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the caller gets no sign that the import failed.
                Log.Info("AddItems=>" + ex.Message);
            }
        }

        /// <summary>
        /// 绿标系统下发商品分类
        /// </summary>
        /// <param name="list"></param>
        public void AddCategory(List<Tb_Spfl> list)
        {
            try
            {
                // An empty list leaves the existing categories untouched instead of clearing them.
                if (list.Any())
                {
                    foreach (var item in list)
                    {
                        // Incoming categories use id_parent and fl_path. These are copied into
                        // id_father and path, the columns that are stored and that the path filter
                        // in GetItemData reads.
                        item.id_father = item.id_parent;
                        item.path = item.fl_path;
                    }
                    DAL.ExecTransaction((conn, tran) =>
                    {
                        conn.Execute("delete from tb_spfl", tran);
                        var res1 = conn.BatchInsert(list, 500, tran);
                        Log.Info($"新增商品分类结束，共{res1}条");
                    });
                }
            }
            catch (Exception ex)
            {
                Log.Info("AddCategory=>" + ex.Message);
            }
        }

        /// <summary>
        /// 绿标系统下发商品分类
        /// </summary>
        /// <param name="list"></param>
        public void AddCategory_CY(List<Tb_Spfl> list)
        {
            try
            {
                if (list.Any())
                {
                    // Same replacement as AddCategory but without the field mapping, so the
                    // incoming items must already carry id_father and path.
                    DAL.ExecTransaction((conn, tran) =>
                    {
                        conn.Execute("delete from tb_spfl", tran);
                        var res1 = conn.BatchInsert(list, 500, tran);
                        Log.Info($"新增商品分类结束，共{res1}条");
                    });
                }
            }
            catch (Exception ex)
            {
                Log.Info("AddCategory=>" + ex.Message);
            }
        }

        /// <summary>
        /// 绿标系统下发供应商
        /// </summary>
        /// <param name="list"></param>
        public void AddGys(List<Tb_Gys> list)
        {
            try
            {
                // The supplier table is emptied and refilled in one transaction. An empty list
                // keeps the current suppliers.
                if (list.Any())
                {
                    DAL.ExecTransaction((conn, tran) =>
                    {
                        conn.Execute("delete from tb_gys", tran);
                        var res1 = conn.BatchInsert(list, 500, tran);
                        Log.Info($"新增供应商结束，共{res1}条");
                    });
                }
            }
            catch (Exception ex)
            {
                Log.Info("AddGys=>" + ex.Message);
            }
        }

        /// <summary>
        /// 获取单据类型，电子价签
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetBillTitle(Hashtable ht)
        {
            var result = new BaseResult();

            try
            {
                var erpbilltype = ReflectUtil.GetEnumDescription<BILLTYPE>();
                var erpbilltypelist = new List<KeyValue>();
                foreach (var item in erpbilltype)
                {
                    // Each BILLTYPE description becomes a KeyValue, with mc set to the dictionary
                    // key and bm set to the value, or "" when the value is null.
                    erpbilltypelist.Add(new KeyValue() { mc = item.Key, bm = item.Value?.ToString() ?? "" });
                }
                result.Success = true;
                // Data is returned as a JSON string rather than as the list itself.
                result.Data = JsonConvert.SerializeObject(erpbilltypelist);
                return result;
            }
            catch (Exception ex)
            {
                Log.Info("GetBillTitle=>Exception=>" + ex.Message);
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("获取失败");
                return result;
            }
        }

        /// <summary>
        /// 查询单据列表，电子价签
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetBillQuery(Hashtable ht)
        {
            var result = new BaseResult();
            try
            {
                var dh = $"{ht["dh"]}";
                var rq_b = $"{ht["rq_b"]}";
                var rq_e = $"{ht["rq_e"]}";
                _ = int.TryParse($"{ht["page"]}", out int page);
                _ = int.TryParse($"{ht["pageSize"]}", out int pageSize);
                var bm_prog = $"{ht["bm_prog"]}";
                // BTNTJD bills are fetched from the business service, and BTNCXD bills are read
                // from local promotion tables. Any other bm_prog returns an empty result.
                if (bm_prog.ToUpper() == BILLTYPE.BTNTJD.ToString())
                {
                    //商品特价单
                    //如果输入了条件查询ID，直接查询所有数据
                    if (!string.IsNullOrEmpty(dh))
                    {
                        page = 0;
                        pageSize = 9999999;
                    }
                    var query = new Dictionary<string, string>() {
                        { "id_masteruser",id_masteruser},
                        { "id_shop",id_shop},
                        { "start_rq",rq_b},
                        { "end_rq",rq_e},
                        { "page",page.ToString()},
                        { "pageSize",pageSize.ToString()}
                    };
                    result = DoPost(busin_url + ApiUrl.BusinessService_GetSptjList, query, true);
                    if (result.Success && result.Data != null)
                    {
                        var db_data_page = JsonConvert.DeserializeObject<PageData<Td_Bill_Head>>(result.Data.ToString(), false);
                        var list1 = db_data_page.Data.OrderByDescending(t => t.rq).ToList();
                        if (!string.IsNullOrEmpty(dh))
                        {
                            list1 = list1.Where(t => t.dh == dh).ToList();
                            // After filtering by dh, TotalCount is reset to the number of matches
                            // so the reported total agrees with the data.
                            db_data_page.TotalCount = list1.Count;
                        }
                        foreach (var item in list1)
                        {
                            item.rq = Convert.ToDateTime(item.rq).ToString("yyyy-MM-dd HH:mm:ss");
                            item.mc_zdr = item.name_create;
                            // The shop name for the shared id_shop is looked up once per bill.
                            var shop_rel = this.DAL.GetItem<Tb_Shop>(new SQLParam<string>(id_shop));
                            item.mc_shop = shop_rel?.mc;
                        }
                        result.Data = list1;
                        result.Level = ErrorLevel.Warning;
                        result.Success = true;
                        result.Message.Clear();
                        result.Message.Add(db_data_page.TotalCount.ToString());
                        return result;
                    }
                }
                else if (bm_prog.ToUpper() == BILLTYPE.BTNCXD.ToString())
                {
                    //商品促销单
                    var sql = $@"select b.id_bill as id, b.rule_name as bz, b.rq_create as rq, b.dh,
		                            (case when b.day_b <=datetime('now') and b.day_e>=datetime('now') then '生效' else '未生效' end) as state,
		                            u.name as mc_zdr
	                            from tb_promote b left join tb_user u on u.id=b.id_create
	                            where b.style = 'dp' and b.preferential = 'tj' 
		                            and b.rq_create >= '{SqlValue(rq_b)}' and b.rq_create <='{SqlValue(rq_e)}' 
		                            and b.flag_stop = 0 and b.flag_delete = 0 
                                    and b.day_b <=datetime('now') and b.day_e>=datetime('now')
		                            and exists ( select id_bill from tb_promote_shop where id_bill = b.id_bill and (id_shop = '0' or id_shop = '{id_shop}')) 
	                            group by b.rule_name, b.rq_create, b.dh, b.id_bill";
                    var list1 = this.DAL.QueryList<Td_Bill_Head_Cxd>(sql);
                    if (!string.IsNullOrEmpty(dh))
                    {
                        list1 = list1.ToList().Where(t => t.dh == dh).ToList();
                    }
                    foreach (var item in list1)
                    {
                        item.rq = Convert.ToDateTime(item.rq).ToString("yyyy-MM-dd HH:mm:ss");
                        var shop_rel = this.DAL.GetItem<Tb_Shop>(new SQLParam<string>(id_shop));
                        item.mc_shop = shop_rel?.mc;
                    }

                    // rq was just reformatted as yyyy-MM-dd HH:mm:ss, so sorting it as text gives
                    // newest first.
                    var list = list1.OrderByDescending(t => t.rq).ToList();
                    var list2 = list.Skip(page * pageSize).Take(pageSize).ToList();
                    result.Data = list2;
                    result.Message.Clear();
                    // As in GetItemData, Message holds the unpaged total and Data holds one page.
                    result.Message.Add(list.Count().ToString());
                    result.Level = ErrorLevel.Warning;
                    result.Success = true;
                    return result;
                }
            }
            catch (Exception ex)
            {
                Log.Info("GetBillQuery=>Exception=>" + ex.Message);
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("获取失败");
                return result;
            }
            // Reached when the remote call fails or bm_prog matches neither bill type. In that
            // case the DoPost result, or a new empty result, is returned as it stands.
            return result;
        }

        /// <summary>
        /// 获取单据明细数据，电子价签
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetItemBill(Hashtable ht)
        {
            var result = new BaseResult();
            try
            {
                // The bill type is upper-cased before dispatch. BTNDRXP is compared as a literal
                // string, while the other two use BILLTYPE names. Any other value returns an empty
                // result.
                var bill_type = $"{ht["bill_type"]}".ToUpper();
                if (bill_type == BILLTYPE.BTNTJD.ToString())
                {
                    return GetTjd(ht);
                }
                else if (bill_type == BILLTYPE.BTNCXD.ToString())
                {
                    return GetCxd(ht);
                }
                else if (bill_type == "BTNDRXP")
                {
                    return GetXpd(ht);
                }
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(ex.Message);
                return result;
            }
            return result;
        }

        /// <summary>
        /// 获取最新商品
        /// </summary>
        private List<Tb_Shopsp> GetData(Hashtable ht)
        {
            var list = new List<Tb_Shopsp>();
            try
            {
                var query = new Dictionary<string, string>();
                var rq_b = $"{ht["rq_b"]}";
                var rq_e = $"{ht["rq_e"]}";
                var nlast1 = $"{ht["nlast"]}";
                var flag_lx = $"{ht["flag_lx"]}";
                // The remote list is read page by page using nlast as a cursor. Each request asks
                // for records after the highest nlast already received, so a first page ending at
                // nlast 500 leads to a request with nlast 500.
                while (true)
                {
                    _ = long.TryParse(nlast1, out long last);
                    query.Clear();
                    query.Add("id_masteruser", id_masteruser);
                    query.Add("id_shop", id_shop);
                    query.Add("rq_b", rq_b);
                    query.Add("rq_e", rq_e);
                    query.Add("flag_lx", flag_lx);
                    query.Add("nlast", last.ToString());
                    var result1 = DoPost(busin_url + "/LabelService/GetShopspListByRq", query, true);
                    // The loop ends on a failed call or an empty page. Exceptions are swallowed,
                    // so whatever arrived before the error is returned.
                    if (!result1.Success)
                    {
                        break;
                    }
                    var datalist = JsonConvert.DeserializeObject<List<Tb_Shopsp>>(result1.Data.ToString(), false);
                    if (datalist == null || !datalist.Any())
                    {
                        break;
                    }
                    list.AddRange(datalist);
                    nlast1 = list.Max(t => t.nlast).ToString();
                }
            }
            catch (Exception)
            {
            }
            return list;
        }

        /// <summary>
        /// 获取价格修改记录
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private BaseResult GetXpd(Hashtable ht)
        {
            // Hashtable.Add throws if ht already holds flag_lx. GetItemBill's catch then returns
            // the exception message.
            ht.Add("flag_lx", "0");
            var list_tmp = this.GetData(ht);
            var result = new BaseResult();
            var sql = this.GetSql(1).ToString();
            // All local products are loaded through GetSql. Only those whose id appears in the
            // remote change list and whose flag_czfs is not 0 are kept, and each is pre-selected
            // through check.
            var db_list1 = this.DAL.QueryList<Tb_Shopsp>(sql).Where(t => list_tmp.Any(b => b.id == t.id) && t.flag_czfs != 0).ToList();
            foreach (var itemQuery in db_list1)
            {
                itemQuery.check = true;
            }
            result.Success = true;
            result.Data = db_list1;
            return result;
        }

        /// <summary>
        /// 获取特价单
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private BaseResult GetTjd(Hashtable ht)
        {
            var result = new BaseResult();
            var list = new List<Tb_Shopsp>();
            var query = new Dictionary<string, string>();
            var dh = $"{ht["dh"]}";
            query.Add("id_masteruser", id_masteruser);
            query.Add("id_shop", id_shop);
            query.Add("dh", dh);
            // The bill's items come from the business service, and each one is then matched
            // against the local product table.
            result = DoPost(busin_url + "/businessservice/getshopsptjlist", query, true);
            if (result.Success && result.Data != null)
            {
                var list1 = JsonConvert.DeserializeObject<List<Tb_Shopsp>>(result.Data.ToString(), false);
                foreach (var item in list1)
                {
                    // The local row gives the current promotion price. Only products with
                    // flag_state 1, not deleted and flag_czfs 1 or 2 are found; the rest are
                    // dropped from the result.
                    var sql = "select ( case when sp.flag_czfs = 1 then '称重' when sp.flag_czfs = 2 then '计件' else '普通' end ) mc_czfs, sp.id, sp.bm, sp.mc, sp.color, sp.size, sp.dw, sp.gg, sp.barcode, sp.dj_ls, sp.dj_hy, sp.dj_jh, promote.result_1 dj_tj, promote.day_b rq_tj_b, promote.day_e rq_tj_e, sp.dj_hy2, sp.dj_hy3, sp.dj_pf, sp.yxq yxq, sp.cd, sp.bz, sp.rq_create, sp.flag_czfs, sp.zjm, sp.id_spfl, sp.id_gys, spfl.mc mc_spfl, spfl.bm bm_spfl, spfl.path path_spfl, gys.mc mc_gys, gys.bm bm_gys, shop.mc name_shop, shop.bm bm_shop from tb_shopsp sp left join tb_spfl spfl on spfl.id = sp.id_spfl left join tb_gys gys on gys.id = sp.id_gys left join tb_shop shop on shop.id = sp.id_shop left join tb_promote promote on promote.id_object = sp.id_sp and promote.style = 'dp' and promote.preferential = 'tj' and promote.day_b <= datetime('now') and datetime('now') <= promote.day_e and promote.flag_stop = 0 and promote.flag_delete = 0 and exists ( select id_bill from tb_promote_shop where id_bill = promote.id_bill and ( id_shop = '0' or id_shop = '" + id_shop + "' ) ) where sp.flag_state = 1 and sp.flag_delete = 0 and ( sp.flag_czfs = 1 or sp.flag_czfs = 2 )";
                    sql += " and sp.id='" + SqlValue(item.id) + "'";
                    var model = this.DAL.QueryList<Tb_Shopsp>(sql).FirstOrDefault();
                    if (model != null)
                    {
                        var item_repiar = model.Mapper<Tb_Shopsp, Tb_Shopsp>();
                        // The remote prices override the local ones. dj_yj also takes the remote
                        // dj_ls, and dj_cx takes the locally active promotion price.
                        item_repiar.dj_ls = item.dj_ls;
                        item_repiar.dj_hy = item.dj_hy;
                        item_repiar.dj_yj = item.dj_ls;
                        item_repiar.dj_cx = item_repiar.dj_tj;
                        list.Add(item_repiar);
                    }
                }

                // When no item matches locally, the DoPost result is returned with its original
                // remote Data.
                if (list.Any())
                {
                    foreach (var item in list)
                    {
                        item.check = true;
                    }
                    result.Success = true;
                    result.Data = list.OrderByDescending(t => t.rq_create).ToList();
                }
            }

            return result;
        }

        /// <summary>
        /// 获取促销单
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private BaseResult GetCxd(Hashtable ht)
        {
            var result = new BaseResult();
            var dh = $"{ht["dh"]}";
            // The date-window condition is cut out of GetSql's join, so a bill's promotions are
            // found even outside their active dates. The Replace text must match GetSql exactly;
            // otherwise the date filter silently stays in place.
            var sql = this.GetSql(1).ToString().Replace("and promote.day_b <= datetime('now') and datetime('now') <= promote.day_e", "");
            var db_list1 = this.DAL.QueryList<Tb_Shopsp>(sql + " and promote.dh='" + SqlValue(dh) + "'");
            foreach (var item in db_list1)
            {
                item.check = true;
            }
            result.Success = true;
            result.Data = db_list1;
            return result;
        }

        /// <summary>
        /// 查询商品数据
        /// </summary>
        /// <param name="type">参数类型，0-返回分页参数实体，1-返回sql语句</param>
        /// <param name="page">当前页码</param>
        /// <param name="pageSize">每页数据条数</param>
        /// <returns></returns>
        private object GetSql(int type = 0, int page = 0, int pageSize = 10)
        {
            var showField = "";
            var joinSql = "";
            var pagePar = new PageParameters()
            {
                OrderBy = "barcode",
                PageIndex = page,
                PageSize = pageSize,
                ShowField = showField + "(case when sp.flag_state=1 and sp.flag_delete=0 then '正常' else '停用/删除' end) mc_state,(case when sp.flag_czfs=1 then '称重'  when sp.flag_czfs=2 then '计件' else '普通' end) mc_czfs,sp.id, sp.bm, sp.mc, sp.color, sp.size, sp.dw, sp.gg, sp.barcode, sp.dj_ls, sp.dj_hy, sp.dj_jh, sp.dj_pf, sp.yxq bzq, sp.cd, sp.bz, sp.dj_jh, sp.rq_create, sp.flag_czfs, sp.zjm, sp.id_spfl, sp.id_gys, spfl.mc mc_spfl, spfl.bm bm_spfl, spfl.path path_spfl, gys.mc mc_gys, gys.bm bm_gys, shop.mc name_shop, shop.bm bm_shop, promote.result_1 dj_cx, promote.day_b cx_start, promote.day_e cx_end " +
                ",sp.dj_hy2,sp.dj_hy3 " +
                ",pic.pic_path ",
                Sql = "tb_shopsp sp " + joinSql + "left join tb_spfl spfl on spfl.id = sp.id_spfl left join tb_sp_pic pic on pic.id_sp = sp.id_sp and pic.flag_delete = 0 left join tb_gys gys on gys.id = sp.id_gys left join tb_shop shop on shop.id = sp.id_shop left join tb_promote promote on promote.id_object = sp.id_sp and promote.style = 'dp' and promote.preferential = 'tj' and promote.day_b <= datetime('now') and datetime('now') <= promote.day_e and promote.flag_stop = 0 and promote.flag_delete = 0 and exists ( select id_bill from tb_promote_shop where id_bill = promote.id_bill and ( id_shop = '0' or id_shop = '" + id_shop + "'))"
            };
            // type 1 returns plain SQL ending in "where 1=1 ", so callers can append " and ..."
            // conditions. Any other type returns the PageParameters object for paged queries.
            if (type == 1)
            {
                return "select " + pagePar.ShowField + " from " + pagePar.Sql + " where 1=1 ";
            }
            return pagePar;
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="url">文件URL</param>
        /// <param name="filename">文件名</param>
        public void Download(string url, string filename)
        {
            try
            {
                // Download failures are logged and not rethrown, so the caller cannot tell whether
                // the file arrived.
                DoDownload(url, filename);
            }
            catch (Exception ex)
            {
                Log.Info("DoDownload=>" + ex.Message);
            }
        }

        /// <summary>
        /// 恢复原价
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public BaseResult Update(PriceChangeHistory model)
        {
            var result = new BaseResult();
            try
            {
                //记录修改记录
                var db_model = this.DAL.QueryList<Tb_Shopsp>("select * from tb_shopsp_cc where barcode='" + SqlValue(model.barcode) + "'").FirstOrDefault();
                if (db_model != null)
                {
                    var item = model.Mapper<Tb_Shopsp, PriceChangeHistory>();
                    item.dj_ls = model.dj_ls_old.GetValueOrDefault();
                    item.dj_tj = model.dj_cx_old.GetValueOrDefault();
                    item.dj_hy = model.dj_hy_old.GetValueOrDefault();
                    var flow = UpdateFlow(db_model, item, PriceFlow.Recover);
                    DAL.Insert(flow);
                }

                // The three recorded old prices are written back, and a null becomes 0 through
                // GetValueOrDefault. If no product has that barcode, db_model is null, this line
                // throws, and the catch returns the 恢复原价失败 failure.
                db_model.dj_ls = model.dj_ls_old.GetValueOrDefault();
                db_model.dj_hy = model.dj_hy_old.GetValueOrDefault();
                db_model.dj_tj = model.dj_cx_old.GetValueOrDefault();
                this.DAL.Update(db_model);
                result.Success = true;
                result.Message.Clear();
                return result;
            }
            catch (Exception ex)
            {
                Log.Info("恢复原价失败=>Exception=>" + ex.Message);
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("恢复原价失败");
                return result;
            }
        }

        /// <summary>
        /// 检查抓取价格修改流向日志
        /// </summary>
        /// <param name="db_model">本地商品</param>
        /// <param name="item">修改后的商品</param>
        /// <param name="priceFlow">价格修改来源</param>
        /// <returns></returns>
        private PriceChangeHistory UpdateFlow(Tb_Shopsp db_model, Tb_Shopsp item, PriceFlow priceFlow)
        {
            // Only builds the record; callers insert it. Old prices come from the stored row and
            // new prices from the changed item, so a price going from 12 to 9.9 is stored as
            // dj_ls_old 12 and dj_ls 9.9.
            var model = new PriceChangeHistory()
            {
                id = Guid.NewGuid().ToString(),
                id_sp = item.id,
                barcode = item.barcode,
                bm = item.bm,
                dj_ls_old = db_model.dj_ls,
                dj_hy_old = db_model.dj_hy,
                dj_cx_old = db_model.dj_tj,
                dj_cx = item.dj_tj,
                dj_ls = item.dj_ls,
                dj_hy = item.dj_hy,
                dw = item.dw,
                rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                flag_czfs = item.flag_czfs,
                flag_type = (int)priceFlow,
                mc = item.mc
            };
            return model;
        }

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlValue(string value)
        {
            // Single quotes are doubled so the value can sit inside a quoted SQL literal: "a'b"
            // becomes "a''b". null is returned as null, which becomes an empty string when
            // concatenated.
            return value?.Replace("'", "''");
        }
    }
}
