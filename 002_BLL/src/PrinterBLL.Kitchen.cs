/*
 * Decides whether an order should go to kitchen printers, then hands qualifying orders to
 * PrinterOnlineBLL for printing, either as a paper ticket (Print_CDXP) or as a label (Print_CDBQ).
 * Both methods follow the same path. They check the local kitchen-print setting, unpack the order
 * head and lines from the Hashtable, and narrow the printer configurations by print type, template
 * type, an optional printer id and the stop flag. They then keep only lines whose product category
 * allows kitchen printing. The filtered lines only decide whether anything is printed; the online
 * printer receives the original Hashtable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Utility;

using IBLL;
using Model;
using DAL;

namespace BLL
{
    public partial class PrinterBLL : BaseBLL
    {
        /// <summary>
        /// 厨打（主要用于外卖单）
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="kitchen_flag_type"></param>
        /// <returns></returns>
        public BaseResult Print_CDXP(Hashtable ht, string kitchen_flag_type)
        {
            // The result is returned as built at each exit, so callers read Success and Message
            // from it; Print_CDXP does not set Success when kitchen printing is switched off.
            BaseResult b = new BaseResult();
            try
            {
                var localList = new Ts_LocalBLL().Get();
                // A missing "kitchen_flag_print" setting counts as "0", so kitchen printing stays
                // off unless the setting is explicitly "1".
                string Ts_Local_flag_print = localList.FirstOrDefault(t=>t.bm == "kitchen_flag_print")?.value ?? "0";
                string bz = localList.FirstOrDefault(t => t.bm == "kitchen_print_tc_fk")?.value;
                if (Ts_Local_flag_print != "1")
                {
                    b.Message.Add("未开启厨房打印");
                    return b;
                }
                string title = "";
                Td_Pos_1 head = new Td_Pos_1();
                List<Line> lines = new List<Line>();
                // "_lines" is read only together with "_head"; without "_head" both stay empty. A
                // wrong type gives null through "as", which fails later in the loop and lands in
                // the catch block.
                if (ht.ContainsKey("_head"))
                {
                    head = ht["_head"] as Td_Pos_1;
                    lines = ht["_lines"] as List<Line>;
                }
                if (ht.ContainsKey("_title"))
                {
                    title = ht["_title"].ToString();
                }

                Log.Info(String.Format("打印厨打小票, 单号:" + head.dh + " 桌/牌号:" + head.paihao + ",打印方式:" + kitchen_flag_type));
                #region 厨打(纸质)

                int printtype;
                // If kitchen_flag_type is not a number, TryParse leaves printtype at 0, and
                // configurations are then matched against print type 0.
                int.TryParse(kitchen_flag_type, out printtype);

                var codeResult = new Ts_Print_ConfigDAL(dbType).GetList().Where(t => t.printtype == printtype && t.flag_delete == 0).ToList();

                if (codeResult == null || codeResult.Count <= 0)
                {
                    b.Success = false;
                    return b;
                }

                // Template type 1 selects ticket layouts; Print_CDBQ uses template type 2 for
                // labels.
                var QryWhere = codeResult.Where(t => t.printtype == printtype && t.templatetype == 1 && t.flag_delete == 0).ToList();

                if (QryWhere == null || QryWhere.Count <= 0)
                {
                    b.Success = false;
                    return b;
                }

                // When a specific printer is requested but is unknown or stopped, the method
                // reports success with nothing printed, rather than the "stopped" error below.
                if (ht.ContainsKey("_printId"))
                {
                    QryWhere = QryWhere.Where(s => s.id == ht["_printId"].ToString() && s.flag_stop == 0).ToList();
                    if (QryWhere == null || QryWhere.Count <= 0)
                    {
                        b.Success = true;
                        return b;
                    }
                }

                // This step only matters when no "_printId" was given; it rejects the call if
                // every matching printer is stopped.
                QryWhere = QryWhere.Where(s => s.flag_stop == 0).ToList();
                if (QryWhere == null || QryWhere.Count <= 0)
                {
                    b.Success = false;
                    b.Message.Add("打印机已停用");
                    return b;
                }

                var spgllist = new Tb_SpflDAL(dbType).Get();
                List<Line> line = new List<Line>();
                // Lines with quantity 0 are skipped. Negative quantities from refunds still pass,
                // which matches the "refunds also print" note.
                foreach (var item in lines)
                {
                    //退单也打印
                    if (item.sl == 0)
                    {
                        //数量为0 跳过
                        continue;
                    }

                    //外卖单归为未分类
                    if (IsTakeoutPlatform(head.bm_djlx_origin))
                    {
                        // Takeout-platform orders are forced into the "-1" uncategorised bucket.
                        // Line is a class, so this also changes the line objects inside the
                        // caller's "_lines" list.
                        item.id_spfl = "-1";
                    }

                    // For example, a line in category "12" is kept if category 12 has flag_kitchen
                    // 1. If that category has flag_kitchen 0 and "12" is not "0", "-1" or empty,
                    // the fallback finds nothing and the line is dropped.
                    var sp = spgllist.FirstOrDefault(t => t.id == item.id_spfl && t.flag_kitchen == 1);
                    if (sp == null)
                    {
                        // The predicate ignores t, so uncategorised lines ("0", "-1" or empty)
                        // pass as long as the category table has at least one row.
                        sp = spgllist.FirstOrDefault(t => item.id_spfl == "0" || item.id_spfl == "-1" || string.IsNullOrEmpty(item.id_spfl));
                    }
                    if (sp != null)
                    {
                        line.Add(item);
                    }
                }
                // The filtered list is only checked for emptiness here; it is not passed on.
                if (line == null || line.Count <= 0)
                {
                    b.Success = false;
                    b.Message.Add("此分类没有打印项");
                    return b;
                }

           
                //---------------------外卖平台渠道  厨打-------     
                new Td_Pos_1BLL().GetTakeoutPlatformInfo(head);
           

                var r = QryWhere.Where(s => s.flag_online == 1);
                if (r != null)
                {
                    // The online printer gets the unfiltered Hashtable, the title and false as the
                    // last argument, and its result replaces b.
                    return b = new PrinterOnlineBLL().Print_OnlineCDXP(ht, kitchen_flag_type, title, false);
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Exceptions are logged and their message is returned; Success keeps whatever
                // value it had before the throw.
                b.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return b;
        }


        /// <summary>
        /// 厨打(标签)
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="kitchen_flag_type"></param>
        /// <returns></returns>
        public BaseResult Print_CDBQ(Hashtable ht, string kitchen_flag_type)
        {
            BaseResult b = new BaseResult();
            try
            {
                string Ts_Local_flag_print = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "kitchen_flag_print")?.value ?? "0";
                if (Ts_Local_flag_print != "1")
                {
                    b.Message.Add("未开启厨房打印");
                    return b;
                }
                string title = "";
                Td_Pos_1 head = new Td_Pos_1();
                List<Line> lines = new List<Line>();
                if (ht.ContainsKey("_head"))
                {
                    head = ht["_head"] as Td_Pos_1;
                    lines = ht["_lines"] as List<Line>;
                }

                Log.Info(String.Format("打印厨打标签 , 单号:{0} 打印方式:{1}", head.dh, kitchen_flag_type));
                #region 厨打(纸质)
                int printtype;
                int.TryParse(kitchen_flag_type, out printtype);

                List<Ts_Print_Config_Query> codeResult = new Ts_Print_ConfigDAL(dbType).GetList().Where(t => t.printtype == printtype && t.flag_delete == 0).ToList();

                if (codeResult == null || codeResult.Count <= 0)
                {
                    b.Success = false;
                    return b;
                }

                // The configurations are queried again here rather than filtered from codeResult;
                // the codeResult check above only ensures some configuration exists for this print
                // type.
                var QryWhere = new Ts_Print_ConfigDAL(dbType).GetList().Where(t => t.printtype == printtype && t.templatetype == 2 && t.flag_delete == 0).ToList();
                if (QryWhere == null || QryWhere.Count <= 0)
                {
                    b.Success = false;
                    return b;
                }
                if (ht.ContainsKey("_printId"))
                {
                    QryWhere = QryWhere.Where(s => s.id == ht["_printId"].ToString() && s.flag_stop == 0).ToList();
                    if (QryWhere == null || QryWhere.Count <= 0)
                    {
                        b.Success = true;
                        return b;
                    }
                }
                // The title is read only after the printer-id check, so an early return there
                // ignores it.
                if (ht.ContainsKey("_title"))
                {
                    title = ht["_title"].ToString();
                }

                // Unlike Print_CDXP, an empty list after removing stopped printers does not stop
                // the method here.
                QryWhere = QryWhere.Where(s => s.flag_stop == 0).ToList();
                //查询菜品是否有分类并且该分类是否设置打印后执行

                var spgllist = new Tb_SpflDAL(dbType).Get();
                List<Line> lineList = new List<Line>();
                foreach (var item in lines)
                {

                    if (item.sl == 0)
                    {
                        continue;
                    }

                    if (IsTakeoutPlatform(head.bm_djlx_origin))
                    {
                        item.id_spfl = "-1";
                    }
                    //分类是否开启打印项
                    var sp = spgllist.FirstOrDefault(t => t.id == item.id_spfl && t.flag_kitchen == 1);
                    if (sp == null)
                    {
                        // As in the ticket path, uncategorised lines pass whenever the category
                        // table is not empty, and takeout lines were rewritten to "-1" just above.
                        sp = spgllist.FirstOrDefault(t => item.id_spfl == "0" || item.id_spfl == "-1" || string.IsNullOrEmpty(item.id_spfl));
                    }
                    if (sp != null)
                    {
                        lineList.Add(item);
                    }
                }
                if (lineList == null || lineList.Count <= 0)
                {
                    b.Success = false;
                    b.Message.Add("此分类没有打印项");
                    return b;
                }
                var r = QryWhere.Where(s => s.flag_online == 1);
                if (r != null)
                {
                    // Labels go through Print_OnlineCDBQ with the same arguments as the ticket
                    // path.
                    return b = new PrinterOnlineBLL().Print_OnlineCDBQ(ht, kitchen_flag_type, title, false);
                }
                #endregion

            }
            catch (Exception ex)
            {
                // In this method a caught exception explicitly marks the result as failed before
                // returning.
                b.Success = false;
                b.Message.Add(ex.Message);
                Log.Error(ex);
                return b;
            }
            // Success is set here only for paths that reach the end without returning earlier.
            b.Success = true;
            return b;
        }
    }
}
