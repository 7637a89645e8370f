/*
 * Manages scale hotkey rows that link a barcode to a product: it lists them joined with product
 * data, upserts or imports batches matched by barcode, and deletes batches. The product table is
 * tb_shopsp when PUtil.TYPE is PTYPE.DLL and tb_shopsp_cc otherwise. The upsert methods load every
 * stored hotkey once and split the input into update and insert lists by barcode. They write each
 * list in its own DAL transaction, updates first. Exceptions are caught and reported through
 * BaseResult rather than rethrown.
 */
using JalriMex.CcTool.BLL;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.DAL;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace JalriMex.CcTool.BLL
{
    public class Tb_Scale_HotkeyBLL : BaseBLL, IBLL.ITb_Scale_HotkeyBLL
    {
        /// <summary>
        /// 查询列表
        /// </summary>
        /// <returns></returns>
        public List<Tb_Scale_Hotkey_Query> GetList()
        {
            // Import repeats this table choice, so the two checks must change together.
            string table = "tb_shopsp";
            if (PUtil.TYPE != PTYPE.DLL)
            {
                table = "tb_shopsp_cc";
            }
            // A left join keeps hotkeys whose barcode has no product row; for those rows mc, bm
            // and zjm come back empty.
            return DAL.QueryList<Tb_Scale_Hotkey_Query>($"select  a.*,b.mc,b.bm,b.zjm from  tb_Scale_Hotkey  as a  left   JOIN	{table} as b on  a.barcode =b.barcode;").ToList();
        }

        /// <summary>
        /// 批量新增或更新
        /// 逻辑：如果同一个快捷键存在，则更新；否则新增
        /// </summary>
        /// <param name="list">待处理的列表</param>
        /// <returns>返回处理结果</returns>
        public BaseResult AddRang(List<Tb_Scale_Hotkey> list)
        {
            BaseResult res = new BaseResult();
            // A null or empty list returns success with no message, while Import adds one.
            if (list == null || !list.Any())
            {
                Log.Info("传入的列表为空，无需处理");
                res.Success = true;
                return res;
            }
            try
            {
                // All stored hotkeys are read once and matched in memory by barcode. For example,
                // input barcodes A, B and C with only A stored gives one update and two inserts.
                var shoplist = DAL.QueryList<Tb_Scale_Hotkey>($"SELECT * FROM Tb_Scale_Hotkey");
                List<Tb_Scale_Hotkey> updateList = new List<Tb_Scale_Hotkey>();
                List<Tb_Scale_Hotkey> addList = new List<Tb_Scale_Hotkey>();
                foreach (var item in list)
                {
                    if (shoplist.FirstOrDefault(x => x.barcode == item.barcode) != null)
                    {
                        updateList.Add(item);
                    }
                    else
                    {
                        addList.Add(item);
                    }
                }
                //更新
                int countUpdate = 0, countAdd = 0;
                // Updates and inserts run in separate transactions, so the updates are already
                // written when the insert transaction starts.
                if (updateList.Any())
                {
                    DAL.ExecTransaction((conn, tran) =>
                    {
                        foreach (var i in updateList)
                        {
                            conn.Update(i, transaction: tran);
                            // The lambda captures this counter, so the logged value is only
                            // complete after ExecTransaction returns.
                            countUpdate++;
                        }
                    });
                }
                //新增
                if (addList.Any())
                {
                    DAL.ExecTransaction((conn, tran) =>
                    {
                        // The insert count is the value BatchInsert returns, not the length of
                        // addList.
                        countAdd = conn.BatchInsert(addList, transaction: tran);
                    });
                }
                Log.Info($"操作完成：更新 {countUpdate} 条，新增 {countAdd} 条");
                res.Success = true;
                res.Message.Add("操作完成");
                return res;
            }
            catch (Exception ex)
            {
                // The error is logged at info level and returned as a failed result that carries
                // the exception message.
                Log.Info("批量新增/更新快捷键失败：" + ex.Message);
                res.Success = false;
                res.Message.Add("操作失败:" + ex.Message);
                return res;
            }
        }

        /// <summary>
        /// 导入列表（导入快捷ID或条码）
        /// 逻辑：如果同一个快捷键存在，则更新；否则新增
        /// </summary>
        /// <param name="list">待处理的列表</param>
        /// <returns>返回处理结果</returns>
        public BaseResult Import(List<Tb_Scale_Hotkey> list)
        {
            BaseResult res = new BaseResult();
            if (list == null || !list.Any())
            {
                Log.Info("传入的列表为空，无需处理");
                res.Message.Add("列表为空");
                res.Success = true;
                return res;
            }
            try
            {
                var shoplist = DAL.QueryList<Tb_Scale_Hotkey>($"SELECT * FROM Tb_Scale_Hotkey");
                List<Tb_Scale_Hotkey> updateList = new List<Tb_Scale_Hotkey>();
                List<Tb_Scale_Hotkey> addList = new List<Tb_Scale_Hotkey>();
                int countsuccess = 0;
                int countfail = 0;
                StringBuilder strfail = new StringBuilder();
                string table = "tb_shopsp";
                if (PUtil.TYPE != PTYPE.DLL)
                {
                    table = "tb_shopsp_cc";
                }
                foreach (var item in list)
                {
                    // Each barcode is looked up on its own, with single quotes doubled so the
                    // value stays inside the SQL string literal.
                    var goodsList = DAL.QueryList<Tb_Shopsp>($"SELECT * FROM {table} where barcode ='{item.barcode?.Replace("'", "''")}'");
                    // An unknown barcode is counted as a failure and skipped, so it is neither
                    // updated nor inserted.
                    if (goodsList.Count() == 0)
                    {
                        countfail++;
                        strfail.Append(item.barcode+" 编码不存在");
                        continue;
                    }
                    var entity = shoplist.FirstOrDefault(x => x.barcode == item.barcode);
                    if (entity != null)
                    {
                        // Copying the stored ids onto the incoming item makes the update target
                        // the existing row, not ids supplied by the caller.
                        item.id = entity.id;
                        item.id_shopsp = entity.id_shopsp;
                        updateList.Add(item);
                    }
                    else
                    {
                        // A new hotkey takes the id of the first matching product as both its own
                        // id and its product id.
                        item.id = item.id_shopsp = goodsList.FirstOrDefault().id;
                        addList.Add(item);
                    }
                }
                if (updateList.Any())
                {
                    DAL.ExecTransaction((conn, tran) =>
                    {
                        foreach (var i in updateList)
                        {
                            conn.Update(i, transaction: tran);
                            countsuccess++;
                        }
                    });
                }
                if (addList.Any())
                {
                    DAL.ExecTransaction((conn, tran) =>
                    {
                        // Successes are the updates plus the insert count. With 3 items, one
                        // unknown barcode and one stored barcode, this gives 2 successes and 1
                        // failure, assuming the insert reports 1.
                        countsuccess+= conn.BatchInsert(addList, transaction: tran);
                    });
                }
                Log.Info($"导入成功：{countsuccess}条数据；导入失败：{countfail}条数据 ");
                // The result is marked successful even when some rows failed; Data carries the
                // accumulated failure text.
                res.Success = true;
                res.Message.Add($"导入成功：{countsuccess}条数据；导入失败：{countfail}条数据 ");
                res.Data = strfail.ToString();
                return res;
            }
            catch (Exception ex)
            {
                Log.Info("批量新增/更新快捷键失败：" + ex.Message);
                res.Success = false;
                res.Message.Add("操作失败:" + ex.Message);
                return res;
            }
        }

        /// <summary>
        /// 批量删除快捷键
        /// </summary>
        /// <param name="list">待删除的列表</param>
        /// <returns>返回删除结果</returns>
        public BaseResult Delete(List<Tb_Scale_Hotkey> list)
        {
            BaseResult res = new BaseResult();
            try
            {             
                // All deletions run inside one transaction, and unlike the upsert methods no check
                // for a null or empty list is made first.
                DAL.ExecTransaction((conn, tran) =>
                {
                    foreach (var i in list)
                    {
                        conn.Delete(i, transaction: tran);                    
                    }
                });
                res.Success = true;
                return res;
            }
            catch (Exception ex)
            {
                Log.Info("删除快捷键失败：" + ex.Message);
                res.Success = false;
                res.Message.Add("删除失败:" + ex.Message);
                return res;
            }
        }
    }
}
