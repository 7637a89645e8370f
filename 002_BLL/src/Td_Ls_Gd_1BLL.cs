/*
 * Stores a held sale as one head row and a set of detail rows in local SQLite tables, and lists,
 * counts and deletes those rows. Save first checks the configured cap on held bills. It then
 * builds the head totals by summing the incoming lines and maps each line to a detail row with a
 * JSON extension string. Head and details are inserted in one transaction, after which Save writes
 * a special-log entry and a log line. Across calls it shares the static creation time
 * gd_rq_create_temp, which Save fills when empty and clears after the insert.
 */
using DAL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Text;
using Utility;
using System.Linq;

namespace BLL
{
    public class Td_Ls_Gd_1BLL : BaseBLL
    {
        /// <summary>
        /// All reads and deletes of head rows go through this SQLite DAL instance, while Save
        /// inserts through the connection handed to Transaction.
        /// </summary>
        private Td_Ls_Gd_1DAL DAL = new Td_Ls_Gd_1DAL(FlagDbType.SQLite);
        /// <summary>
        /// Static, so every instance shares it. Save sets it only when empty and clears it after
        /// the insert, so a Save that throws between those points leaves the earlier time in place
        /// and the next Save stamps it as rq_create.
        /// </summary>
        public static string gd_rq_create_temp = "";
        public List<Td_Ls_Gd_1> GetList(object param = null)
        {
            var list = DAL.GetList(param).ToList();
            return list;            
        }
        public int GetCount()
        {
            // An empty anonymous object is passed as the filter, so the count is not narrowed by
            // any property; Save compares this count with the held-bill cap.
            var param = new { };
            var count = DAL.GetCount(param);
            return count;
        }
        public bool Delete(Td_Ls_Gd_1 param)
        {
            var DAL2 = new Td_Ls_Gd_2DAL(FlagDbType.SQLite);
            // The head delete and the detail delete run one after another outside Transaction, and
            // the returned flag reflects only the detail delete by bill id.
            DAL.DeleteItem(param);
            return DAL2.DeleteItem(param.id);
        }
        public BaseResult Save(List<Model.Line> list, Model.Member member, Model.Tb_User user, string paihao, int flag_type, string bz, string id_bill, string dh)
        {
            BaseResult br = new BaseResult() { Success=true};
            // The cap comes from the local setting with code pos_gd_maxcount; a missing row or
            // empty value falls back to 50.
            var pos_gd_maxcount = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "pos_gd_maxcount");
            var value = pos_gd_maxcount?.value;
            if (string.IsNullOrEmpty(value))
            {
                value = "50";
            }
            // Convert.ToInt32 throws on a non-numeric setting. A limit of 0 or less turns the
            // check off; otherwise the bill is refused once the stored count reaches the limit,
            // e.g. limit 50 with 50 held bills returns Success=false before anything is written.
            int limit = Convert.ToInt32(value);
            if (limit > 0 && limit <= GetCount())
            {
                br.Success = false;
                br.Message.Add("超过最大挂单数,不允许挂单!");
                return br;
            }
                       
            // Callers may pass an existing bill id and number; empty ones get a new GUID and a
            // number from BuildBillNumber.
            if(string.IsNullOrEmpty(id_bill))
            id_bill = Guid.NewGuid().ToString();
            if(string.IsNullOrEmpty(dh))
            dh = BuildBillNumber;
            var now = DateTime.Now;
            var rq = now.ToString("yyyy-MM-dd HH:mm:ss");
            // With an empty list every Sum here and below is 0, so a head with zero totals is
            // still built.
            var je_ys = list.Sum(t => t.je_ys);
            if (string.IsNullOrEmpty(gd_rq_create_temp))
                gd_rq_create_temp = rq;
            var head = new Td_Ls_Gd_1()
            {
                id_shop = id_shop,
                id = id_bill,
                dh = dh,
                bm_djlx = FlagDjlx.销售结算.ToString(),
                bm_djlx_origin = "", 
                bz = bz,
                flag_type = flag_type,
                id_bill_origin = "", 
                id_hy = member?.baseinfo?.id,

                id_jbr = user?.id,
                id_lsjb = id_lsjb,
                id_lszd = id_lszd,
                id_user = id_user,
                je_cl = 0, 
                paihao = paihao,
                je_mxtotal = list.Sum(t=>t.dj* t.sl),
                je_ys = je_ys,
                je_ys_mxtotal = je_ys,
                je_ss = je_ys, 

                je_yhzd = 0,
                je_yh_mxtotal = list.Sum(t => t.je_yh_total),
                je_yh_total = list.Sum(t => t.je_yh_total),

                je_zh = 0, 
                jf_sp_mxtotal = list.Sum(t => t.jf_sp),
                jf_yd_mxtotal = list.Sum(t => t.jf_sp),
                rq = rq,
                rq_create = gd_rq_create_temp,
                flag_th = 0,
                zk = 1,
                je_dabao_total = list.Sum(t=>t.je_dabao)
            };

            var body = new List<Td_Ls_Gd_2>();

            foreach (Line b in list)
            {
                // Fields without their own column are packed into json_str; flag_zs becomes 1 only
                // when the line's flag is true, so false and null both give 0.
                var json_str = JsonConvert.SerializeObject(new Td_Pos_2_Ext()
                {
                    flag_zs = b.flag_zs == true ? 1 : 0,//赠送标志
                    flag_dj = b.flag_dj,//调价标志
                    flag_zk = b.flag_zk,//折扣允许标志
                    dzc_type = b.dzc_type,
                    plucode = b.plucode,//商品条码
                    zkm = b.zkm,//折扣码
                    sp_cash_info=b.spcashinfo//兑换券现金抵扣明细
                }, "");
                // Each detail gets a fresh GUID and points to the head through id_bill. The
                // je_yh_fp, jf_yd and flag columns are fixed at 0, and rq_create is this save's
                // time, not the shared gd_rq_create_temp.
                var detail = new Td_Ls_Gd_2()
                {
                    id = Guid.NewGuid().ToString(),//明细档案号
                    id_bill = head.id,
                    bz = b.bz,
                    zk = b.zk, //折扣
                    dj = b.dj,
                    dj_hy = b.dj_hy,//会员价
                    dj_ls = b.dj_ls,//零售价
                    dj_tj = b.dj_tj,//统计单价
                    dw = b.dw,
                    id_billcx = b.id_billcx,//促销单据档案号
                    id_billcx_zsz = b.gg,//赠送值档案号
                    id_shop = b.id_shop,//分店档案代号
                    id_shopsp = b.id_shopsp,///商品代号
                    id_sp = b.id_sp,//厂家商品代号
                    id_timecard = "",
                    je = b.je,//金额
                    je_yh = b.je_yh,//优惠金额
                    je_yh_cx = b.je_yh_cx,
                    je_yh_cx_zsz = b.je_yh_cx_zsz,   //优惠金额
                    je_yh_fp = 0, //优惠分配金额
                    je_yh_total = b.je_yh_total, //优惠金额合计
                    je_ys = b.je_ys,//应收金额
                    je_zk = b.je_zk, //折扣金额
                    jf_sp = b.jf_sp,//积分
                    jf_yd = 0, //移动积分
                    rq_create = rq,
                    rulename_cx = b.rulename_cx,//参与促销名称
                    rulename_cx_zsz = b.rulename_cx_zsz,
                    sl = b.sl, //数量
                    sl_cx = b.sl_cx,//参与促销数量
                    sl_cx_zsz = b.sl_cx_zsz,//参与促销赠送值数量
                    xh = b.xh,//序号
                    flag_nojf = 0,
                    flag_nozk = 0, //不允许折扣标志
                    isczm = 0,//是否超重码
                    isprintlabeled = 0,//是否打印标签
                    dj_dabao = b.dj_dabao,
                    je_dabao = b.je_dabao,
                    taste=b.taste,
                    json_str = json_str
                };
                body.Add(detail);
            }
            // Head and details are written in one SQLite transaction, the details in batches of
            // 500 rows.
            Transaction((conn, tran) =>
            {
                conn.Insert(head, tran);                
                conn.BatchInsert(body, 500, tran);
            }, FlagDbType.SQLite);
            br.Data = head;
            // Cleared only after the insert, so the next held bill takes a new creation time.
            gd_rq_create_temp = "";
            var sb = new StringBuilder();
            foreach (var item in list)
            {
                sb.Append($"编码:{item.bm} 名称:{item.mc} 数量:{item.sl} 金额:{item.je_ys} | ");
            }
            var gdHead = br.Data as Td_Ls_Gd_1;
            // Total pieces count |sl| for lines with flag_czfs 0 and 1 for any other line, so sl
            // 2, sl -1 and a 0.35 line with flag_czfs 1 give 4. Quantity and amount are formatted
            // with sl_digit and je_digit.
            var beizu = $"总件数:{list.Sum(t=> t.flag_czfs == 0 ? Math.Abs(t.sl): 1).ToString("0.####")},总数量:{list.Sum(a => a.sl).Digit(sl_digit)},金额:{list.Sum(a => a.je_ys).Digit(je_digit)}";
            // The special log records the bill id and number, the summed je_ys as the amount, and
            // the summary text built above.
            new Tb_SpecialLogBLL().Add(SpecialLogType.挂单, id_bill, dh, (decimal?)list.Sum(a => a.je_ys), null,beizu,"单号:"+dh);
            Log.Info("挂单 单号: " + gdHead?.dh + ". 商品 " + sb.ToString());
            return br;
        }

    }
}
