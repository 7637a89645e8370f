/*
 * Builds sales and receipt reports in two ways: by querying the retail bill tables and joining the
 * rows in memory, or by forwarding report filters to remote services. Most local reports first
 * read bill lines or headers from a td_ls_* table and its *c counterpart through Transaction with
 * FlagDbType.Main. They then load lookup lists (products, shops, users, members, payment methods)
 * with dbType and join them with LINQ. Product and member lookups are narrowed by an IN list built
 * from the distinct ids in the bill rows, so the bill query has to run first. Amounts pass through
 * Digit with the je_digit, sl_digit, dj_digit or zk_digit settings, and most reports number rows
 * with a counter that the projection increments. Two helpers at the end compute the start and end
 * of a week, month, season or year around a given moment.
 */
using Model;
using DAL;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using static Model.Enums;
using System.Text;
using Utility;
using System.Net.Http;

namespace BLL
{
    /// <summary>
    /// Each public method builds one report from a Hashtable of filters. dbType, Transaction,
    /// WebPost, MemberPost, the Digit precision settings and the current shop and user ids are used
    /// here without being declared in this class.
    /// </summary>
    public class ReportBLL : BaseBLL
    {
        /// <summary>
        /// Summarises sold products over a date range as one row per id_sp and tax_rate_out pair,
        /// with summed je, sl, je_ss, je_tax and related amounts. ht must hold dateb, datee, djlx
        /// and id_spfl. A missing key yields null, and the ToString call then throws.
        /// </summary>
        public List<CpxshzModel> GetCpxshz(Hashtable ht)
        {
            // Both dates go into the SQL as parameters and are compared with rq inclusively at
            // both ends.
            string rqBegin = ht["dateb"].ToString(),
              rqEnd = ht["datee"].ToString();
            var djlx = ht["djlx"].ToString();
            string lsdIds = ht["id_spfl"].ToString();

            List<Td_Ls_2> lsList = new List<Td_Ls_2>();
            List<CpxshzModel> result = new List<CpxshzModel>();
            // 先查询ls_2.id_sp不重复的数据集合
            Transaction((conn, tran) =>
            {
                string protype = "";
                // djlx picks one extra header condition: "1" adds sl<0, "2" adds dj=0, and any
                // other value adds nothing. The same text is spliced into both header subqueries
                // so td_ls_1 and td_ls_1c are filtered alike.
                if (djlx == "1")
                {
                    protype = " and sl<0";
                }
                else if (djlx == "2")
                {
                    protype = " and dj=0";

                }
                // union all keeps every line from both td_ls_2 and td_ls_2c, even when two rows
                // are identical.
                var t_ls2_sql = $@"select * from td_ls_2 where id_bill in (select id from td_ls_1 where rq>=@rqBegin and rq<=@rqEnd {protype}) 
                            union all
                                select * from td_ls_2c where id_bill in (select id from td_ls_1c where rq>=@rqBegin and rq<=@rqEnd {protype} )";
                lsList = conn.QueryList<Td_Ls_2>(t_ls2_sql, new { rqBegin, rqEnd }, transaction: tran).ToList();
            }, parameter: FlagDbType.Main);
            // Keeps the first line for each id_sp: a line survives only when FindIndex finds its
            // id_sp at the line's own position, so lines with id_sp A, B, A give A, B.
            var lsList_NoDup = lsList.Where((x, i) => lsList.FindIndex(s => s.id_sp == x.id_sp) == i).ToList();
            //拼接id_nubs语句
            StringBuilder id_nubs = new StringBuilder();
            // Each distinct id_sp is quoted and followed by a comma, and the closing '' keeps the
            // IN list valid when there are no lines: ids 7 and 9 give '7','9','' while no lines
            // give just ''.
            foreach (var item in lsList_NoDup)
            {
                id_nubs.Append($"'{item.id_sp}',");
            }
            id_nubs.Append("''");
            //查询sp
            var spList = new List<Tb_Shopsp_Query>();
            var sb_id_spfl = new StringBuilder();
            // id_spfl is a comma-separated list. Empty pieces are skipped and single quotes inside
            // a piece are doubled before it is quoted, so "3,5," becomes '3','5', here.
            foreach (var item in lsdIds.Split(','))
            {
                if (!string.IsNullOrEmpty(item))
                {
                    sb_id_spfl.Append($"'{item.Replace("'", "''")}',");
                }
            }
            string where_id_spfl = "";
            // The trailing comma is cut off, and the condition ends with "and" so it can sit in
            // front of the id_sp test: '3','5', gives " b.id in('3','5') and ". With no categories
            // the product query keeps only the id_sp test.
            if (!string.IsNullOrEmpty(sb_id_spfl.ToString()))
            {
                var sbspfl = sb_id_spfl.ToString();
                where_id_spfl = $" b.id in({sbspfl.Substring(0, sbspfl.Length - 1)}) and ";
            }
            Transaction((conn, tran) =>
            {
                // The left join to tb_spfl supplies mc_spfl. Because the category test is on b.id,
                // a product with no tb_spfl row is excluded whenever a category filter is given.
                var splistSql = $"select a.*,b.mc as mc_spfl from tb_shopsp a left join tb_spfl b on a.id_spfl = b.id  where {where_id_spfl} id_sp in ({id_nubs.ToString()})";
                spList = conn.QueryList<Tb_Shopsp_Query>(splistSql, transaction: tran).ToList();
            }, dbType);
            // Shops are loaded in full, because a bill line only survives the join below if its
            // id_shop is found here.
            var shopList = new List<Tb_Shop>();
            Transaction((conn, tran) =>
            {
                var shop_query_sql = $"select * from tb_shop";
                shopList = conn.QueryList<Tb_Shop>(shop_query_sql, transaction: tran).ToList();
            }, dbType);
            // The id_sp "0" placeholder is added only when no category filter is given, so uncoded
            // lines then report as 无码商品. Otherwise those lines are kept only if tb_shopsp itself
            // returns an id_sp "0" row.
            if (string.IsNullOrEmpty(lsdIds))
            {
                spList.Add(new Tb_Shopsp_Query { id = "0", id_sp = "0", mc = "无码商品", dj_jh = 0.00m });
            }
            var index = 1;
            // Inner joins keep a line only when its id_sp is in spList and its id_shop is in
            // shopList. Per line, je_ss is je_ys minus je_yh_fp, and je_ls is dj_ls times sl, so
            // dj_ls 2.5 with sl 4 gives 10.
            result = (from a in lsList
                      join b in spList on a.id_sp equals b.id_sp
                      join c in shopList on a.id_shop equals c.id
                      orderby a.rq_create descending
                      select new CpxshzModel
                      {
                          // After this projection, rows are grouped by id_sp together with
                          // tax_rate_out as text, so one product sold at two tax rates yields two
                          // rows. Descriptive fields come from each group's first row, which is
                          // its latest by rq_create because the sort runs before grouping, and
                          // tax_rate_out gets a "%" suffix. je_not_tax sums je_ys minus je_tax, so
                          // je_ys 100 with je_tax 13 adds 87. xh counts groups in the order they
                          // first appear.
                          rq_create = Convert.ToDateTime(a.rq_create),
                          id_sp = b.id_sp,
                          je = a.je,
                          sl = a.sl,
                          zjm = b.zjm,
                          je_ys = a.je_ys,
                          je_ss = (a.je_ys - a.je_yh_fp),
                          bm = b.bm,
                          gg = b.gg,
                          id_spfl = b.id_spfl,
                          mc = b.mc,
                          mc_spfl = b.mc_spfl,
                          barcode = b.barcode,
                          dw = b.dw,
                          je_zk = a.je_yh_total,
                          je_ls = a.dj_ls * a.sl,
                          tax_rate_out = a.tax_rate_out.ToString(),
                          je_tax = a.je_tax
                      })
                        .GroupBy(a => new { a.id_sp, a.tax_rate_out })
                        .Select(g => new CpxshzModel
                        {
                            barcode = g.FirstOrDefault()?.barcode,
                            dw = g.FirstOrDefault()?.dw,
                            je_zk = (g.Sum(t => t.je_zk)).Digit(je_digit),
                            je_ls = ((decimal)g.Sum(t => t.je_ls)).Digit(je_digit),
                            zjm = g.FirstOrDefault()?.zjm,
                            bm = g.FirstOrDefault()?.bm,
                            gg = g.FirstOrDefault()?.gg,
                            id_sp = g.FirstOrDefault()?.id_sp,
                            id_spfl = g.FirstOrDefault()?.id_spfl,
                            je = (g.Sum(t => t.je)).Digit(je_digit),
                            je_ss = (g.Sum(t => t.je_ss)).Digit(je_digit),
                            mc = g.FirstOrDefault()?.mc,
                            mc_spfl = g.FirstOrDefault()?.mc_spfl,
                            sl = g.Sum(t => t.sl).Digit(sl_digit),
                            rq_create = Convert.ToDateTime(g.FirstOrDefault()?.rq_create),
                            tax_rate_out = g.FirstOrDefault()?.tax_rate_out +"%",
                            je_tax = g.Sum(t => t.je_tax).Digit(je_digit),
                            je_not_tax = g.Sum(t => t.je_ys - t.je_tax).Digit(je_digit),
                            xh = index++
                        })
                        .OrderByDescending(t => t.rq_create)
                        .ToList();
            return result;
        }

        /// <summary>
        /// Lists sold product lines over a date range, one row per bill line, with paging;
        /// iRowCount receives the number of matching lines before paging. ht must hold dateb,
        /// datee, offset, pagesize, spfl and mc. bm_djlx may be absent.
        /// </summary>
        public List<CpxsmxModel> GetCpxsmx(Hashtable ht, ref int iRowCount)
        {
            string rqBegin = ht["dateb"].ToString(),
                rqEnd = ht["datee"].ToString(),
                offset = ht["offset"].ToString(),
                pageSize = ht["pagesize"].ToString();
            string spfl = ht["spfl"].ToString();
            string mc = ht["mc"].ToString();
            // Appending "" turns a missing bm_djlx into an empty string, which means no bill-type
            // filter below.
            string bm_djlx = ht["bm_djlx"] + "";
            List<Td_Ls_2_Query> lsList = new List<Td_Ls_2_Query>();
            Transaction((conn, tran) =>
            {
                // Each line is joined to its header to pick up rq, dh, id_hy, bm_djlx and the
                // header's id_user under the name id_jbr. union folds rows that are identical in
                // every column, and the result is ordered by rq_create and then id_sp.
                var ls2_sql = $@"	
	                            select  * from  (select b.*,a.rq,a.dh,a.flag_type,a.id_table,a.paihao,a.id_user id_jbr ,a.id_hy ,a.bm_djlx from td_ls_2c b left join td_ls_1c a on a.id = b.id_bill
                                where a.rq>=@rqBegin and a.rq<=@rqEnd  
                                union  
                            select b.*,a.rq,a.dh,a.flag_type,a.id_table,a.paihao,a.id_user id_jbr,a.id_hy,a.bm_djlx from td_ls_2 b left join td_ls_1 a on a.id = b.id_bill
                                where a.rq>=@rqBegin and a.rq<=@rqEnd
	                ) as X1
                ORDER BY  X1.rq_create ,id_sp";
                lsList = conn.QueryList<Td_Ls_2_Query>(ls2_sql, new { rqBegin, rqEnd }, transaction: tran).ToList();
            }, parameter: FlagDbType.Main);

            // Users are loaded in full so that id_jbr can be resolved to a name in the left join
            // below.
            var userList = new List<Tb_User>();
            Transaction((conn, tran) =>
            {
                var ls1_sql = $@"select * from tb_user";
                userList = conn.QueryList<Tb_User>(ls1_sql, transaction: tran).ToList();
            }, dbType);
            // Uses the same first-occurrence de-duplication by id_sp as GetCpxshz and feeds the
            // quoted IN list built next.
            var lsList_NoDup = lsList.Where((x, i) => lsList.FindIndex(s => s.id_sp == x.id_sp) == i).ToList();
            //拼接id_nubs语句
            var sb = new StringBuilder();
            foreach (var item in lsList_NoDup)
            {
                sb.Append($"'{item.id_sp}',");
            }
            sb.Append("''");
            //查询sp
            var spList = new List<Tb_Shopsp_Query>();
            Transaction((conn, tran) =>
            {
                // spfl matches either the category itself or a category whose id_father equals
                // spfl, so one level of child categories is included. mc is wrapped in % so it
                // matches anywhere in mc or zjm. Both parameters are always passed, but the SQL
                // only refers to them when the matching condition was appended.
                var splistSql = $"select a.*,b.mc as mc_spfl from tb_shopsp a left join tb_spfl b on a.id_spfl=b.id where id_sp in ({sb.ToString()})";
                if (!string.IsNullOrEmpty(spfl))
                {
                    splistSql += " and (b.id=@spfl or b.id_father =@spfl)";
                }
                if (!string.IsNullOrEmpty(mc))
                {
                    splistSql += " and (a.mc like @mc or a.zjm like @mc)";
                }
                spList = conn.QueryList<Tb_Shopsp_Query>(splistSql, new { spfl, mc = "%" + mc + "%" }, transaction: tran).ToList();
            }, dbType);

            // Here the id_sp "0" placeholder is added whatever the filters, so uncoded lines
            // always survive the product join.
            spList.Add(new Tb_Shopsp_Query { id = "0", id_sp = "0", mc = "无码商品", dj_jh = 0.00m });
            //查询shop
            var shopList = new List<Tb_Shop>();
            Transaction((conn, tran) =>
            {
                var shop_query_sql = $"select * from tb_shop";
                shopList = conn.QueryList<Tb_Shop>(shop_query_sql, transaction: tran).ToList();
            }, dbType);
            //去除重复的会员id_hy
            var lsList_NoDup_hy = lsList.Where((x, i) => lsList.FindIndex(s => s.id_hy == x.id_hy) == i).ToList();
            //拼接id_nubs语句
            var sb_hy = new StringBuilder();
            // One quoted entry is added per distinct id_hy. A null id_hy is written as an empty
            // pair of quotes, and the closing '' again keeps the list non-empty.
            foreach (var item in lsList_NoDup_hy)
            {
                sb_hy.Append($"'{item.id_hy}',");
            }
            sb_hy.Append("''");
            //查询hy
            var hyList = new List<Baseinfo>();
            Transaction((conn, tran) =>
            {
                var splistSql = $"select * from tb_hy where id in ({sb_hy.ToString()})";
                hyList = conn.QueryList<Baseinfo>(splistSql, transaction: tran).ToList();
            }, dbType);
            //字典
            var dic = new Dictionary<string, string>();
            // Maps bm_djlx codes to display labels; any code not listed shows as 其他 in mc_type.
            dic.Add("LS010", "销售");
            dic.Add("LS020", "退货");
            dic.Add("LS030", "积分兑换");
            dic.Add("LS040", "换货");

            //联合关联sp查询商品名称 
            var lsList_sp = (from ls in lsList
                             join ff in spList on ls.id_sp equals ff.id_sp
                             select ls).ToList();
            // A bill type (LS010 sale, LS020 return) keeps only its lines before they are counted
            // and paged.
            if (!string.IsNullOrEmpty(bm_djlx))
                lsList_sp = lsList_sp.Where(ls => ls.bm_djlx == bm_djlx).ToList();
            // The count is taken after the product join and the bill-type filter but before
            // paging, so it is the total across all pages.
            iRowCount = lsList_sp.Count;
            if (pageSize != "0")
            {
                lsList_sp = lsList_sp.Skip(Convert.ToInt32(offset)).Take(Convert.ToInt32(pageSize)).ToList();
            }
            // xh continues from the offset so numbering runs across pages, with offset 40 starting
            // at 41. It is incremented inside the projection, which runs after the descending
            // sort.
            int xh = Convert.ToInt32(offset) + 1;
            // The product and shop joins are inner joins. The user and member lookups are left
            // joins through DefaultIfEmpty, so mc_jbr and hy are null when no user or member
            // matches.
            var tempLsList = from ls in lsList_sp
                             join ff in spList on ls.id_sp equals ff.id_sp
                             join cc in shopList on ls.id_shop equals cc.id
                             from uu in userList.Where(u => u.id == ls.id_jbr).DefaultIfEmpty() //LEFT JOIN
                             from hh in hyList.Where(h => h.id == ls.id_hy).DefaultIfEmpty() //LEFT JOIN
                             orderby ls.rq_create descending
                             select new CpxsmxModel
                             {
                                 // je_yh adds je_yh_total and je_yh_fp, so 2 and 0.5 give 2.5. zk
                                 // is turned into text without Digit, while je, dj and sl each use
                                 // their own precision setting.
                                 rq = ls.rq,
                                 id_sp = ff.id_sp,
                                 je = (ls.je >= 0 ? ls.je : ls.je).Digit(je_digit),
                                 dj = (ls.dj).Digit(dj_digit),
                                 sl = (ls.sl).Digit(sl_digit),
                                 zjm = ff.zjm,
                                 je_yh = (ls.je_yh_total + ls.je_yh_fp).Digit(je_digit),
                                 bm = ff.bm,
                                 id_spfl = ff.id_spfl,
                                 mc = ff.mc,
                                 dh = ls.dh,
                                 mc_type = dic.ContainsKey(ls.bm_djlx) ? dic[ls.bm_djlx] : "其他",
                                 flag_channel = ls.flag_channel,
                                 flag_type = ls.flag_type,
                                 id_shop = ls.id_shop,
                                 id_jbr = ls.id_jbr,
                                 mc_jbr = uu?.name,
                                 paihao = ls.paihao,
                                 xh = xh++,
                                 hy = hh?.name,
                                 xh_detatil = ls.xh,
                                 barcode = ff.barcode,
                                 color = ff.color,
                                 size = ff.size,
                                 dw = ff.dw,
                                 zk = ls.zk.ToString(),
                                 je_ys = ls.je_ys
                             };
            var result = tempLsList
                         .ToList();
            return result.ToList();

        }

         

        /// <summary>
        /// Totals receipts per bill id_user over a date range, splitting each payment amount into a
        /// column chosen by its payment method's flag_type.
        /// </summary>
        public List<SybbModel> GetSybb(Hashtable ht)
        {
            string rqBegin = ht["dateb"].ToString(),
              rqEnd = ht["datee"].ToString();

            var users = new List<Tb_User>();
            Transaction((conn, tran) =>
            {
                var t_user_sql = @"select id,name from tb_user";
                users = conn.QueryList<Tb_User>(t_user_sql, transaction: tran).ToList();
            }, dbType);

            var pays = new List<Tb_Pay>();
            Transaction((conn, tran) =>
            {
                var t_pay_sql = @"select * from tb_pay";
                pays = conn.QueryList<Tb_Pay>(t_pay_sql, transaction: tran).ToList();
            }, dbType);

            var ls1s = new List<Td_Ls_1>();
            Transaction((conn, tran) =>
            {
                // Bill headers come from both header tables within the range. The payment rows
                // read next have no date filter and are limited to the range only by the join on
                // id_bill.
                var t_ls1_sql = @"select * from td_ls_1 where rq>=@rqBegin and rq<=@rqEnd
                                union all 
                                select * from td_ls_1c where rq>=@rqBegin and rq<=@rqEnd";
                ls1s = conn.QueryList<Td_Ls_1>(t_ls1_sql, new { rqBegin, rqEnd }, transaction: tran).ToList();
            }, parameter: FlagDbType.Main);

            var lssks = new List<Td_Ls_Sk>();
            Transaction((conn, tran) =>
            {
                var t_lssk_sql = @"select * from td_ls_sk
                                union all 
                                select * from td_ls_skc";
                lssks = conn.QueryList<Td_Ls_Sk>(t_lssk_sql, transaction: tran).ToList();
            }, parameter: FlagDbType.Main);

            // Inner joins keep a payment row only if its id_pay, its id_bill and that bill's
            // id_user all match. Each row puts sk.je into the column whose flag_type matches and
            // zero everywhere else, so a payment of 50 with flag_type 4 sets je_zfb to 50.
            var result2 = (from sk in lssks
                           join pay in pays on sk.id_pay equals pay.id
                           join ls in ls1s on sk.id_bill equals ls.id
                           join user in users on ls.id_user equals user.id
                           orderby ls.rq_create descending
                           select new SybbModel
                           {
                               // je_total takes sk.je on every row, so a flag_type with no column
                               // of its own, such as 13, still adds to je_total.
                               je_xj = pay.flag_type == 1 ? sk.je : 0,
                               je_yhk = pay.flag_type == 2 ? sk.je : 0,
                               je_czk = pay.flag_type == 3 ? sk.je : 0,
                               je_zfb = pay.flag_type == 4 ? sk.je : 0,
                               je_wx = pay.flag_type == 5 ? sk.je : 0,
                               je_wxface = pay.flag_type == 11 ? sk.je : 0,
                               je_gwq = pay.flag_type == 6 ? sk.je : 0,
                               je_hyck = pay.flag_type == 8 ? sk.je : 0,
                               je_jd = pay.flag_type == 12 ? sk.je : 0,
                               je_jfdx = pay.flag_type == 7 ? sk.je : 0,
                               je_qt1 = pay.flag_type == 99 ? sk.je : 0,
                               je_qt2 = pay.flag_type == 100 ? sk.je : 0,
                               je_qt3 = pay.flag_type == 101 ? sk.je : 0,
                               je_qt4 = pay.flag_type == 102 ? sk.je : 0,
                               je_qt5 = pay.flag_type == 103 ? sk.je : 0,
                               je_qt6 = pay.flag_type == 104 ? sk.je : 0,
                               je_qt7 = pay.flag_type == 105 ? sk.je : 0,
                               je_qt8 = pay.flag_type == 106 ? sk.je : 0,
                               je_qt9 = pay.flag_type == 107 ? sk.je : 0,
                               je_qt10 = pay.flag_type == 108 ? sk.je : 0,
                               je_qt11 = pay.flag_type == 109 ? sk.je : 0,
                               je_qt12 = pay.flag_type == 110 ? sk.je : 0,
                               je_total = sk.je,
                               je_wxrl = pay.flag_type == 11 ? sk.je : 0,
                               je_ysf = pay.flag_type == 10 ? sk.je : 0,
                               je_yzf = pay.flag_type == 9 ? sk.je : 0,
                               je_szrmb = pay.flag_type == 66 ? sk.je : 0,
                               je_dycoupon = pay.flag_type == 44 ? sk.je : 0,
                               je_onlinepay = pay.flag_type == 88 ? sk.je : 0,
                               mc_user = user.name,
                               id_user = user.id,
                               rq_create = Convert.ToDateTime(Convert.ToDateTime(ls.rq).ToString("yyyy-MM-dd"))
                           })
               .ToList();
            var index = 1;
            // Groups by id_user only and sums every column through Digit; the per-row rq_create is
            // not carried into the result. xh follows the order in which users first appear in the
            // rows, which were sorted by the bill's rq_create descending.
            var result = result2.GroupBy(a => new { a.id_user })
                               .Select(g => new SybbModel
                               {
                                   xh = index++,
                                   je_xj = (g.Sum(t => t.je_xj)).Digit(je_digit),
                                   je_yhk = (g.Sum(t => t.je_yhk)).Digit(je_digit),
                                   je_czk = (g.Sum(t => t.je_czk)).Digit(je_digit),
                                   je_zfb = (g.Sum(t => t.je_zfb)).Digit(je_digit),
                                   je_wx = (g.Sum(t => t.je_wx)).Digit(je_digit),
                                   je_wxface = (g.Sum(t => t.je_wxface)).Digit(je_digit),
                                   je_gwq = (g.Sum(t => t.je_gwq)).Digit(je_digit),
                                   je_hyck = (g.Sum(t => t.je_hyck)).Digit(je_digit),
                                   je_jd = (g.Sum(t => t.je_jd)).Digit(je_digit),
                                   je_jfdx = (g.Sum(t => t.je_jfdx)).Digit(je_digit),
                                   je_qt1 = (g.Sum(t => t.je_qt1)).Digit(je_digit),
                                   je_qt2 = (g.Sum(t => t.je_qt2)).Digit(je_digit),
                                   je_qt3 = (g.Sum(t => t.je_qt3)).Digit(je_digit),
                                   je_qt4 = (g.Sum(t => t.je_qt4)).Digit(je_digit),
                                   je_qt5 = (g.Sum(t => t.je_qt5)).Digit(je_digit),
                                   je_qt6 = (g.Sum(t => t.je_qt6)).Digit(je_digit),
                                   je_qt7 = (g.Sum(t => t.je_qt7)).Digit(je_digit),
                                   je_qt8 = (g.Sum(t => t.je_qt8)).Digit(je_digit),
                                   je_qt9 = (g.Sum(t => t.je_qt9)).Digit(je_digit),
                                   je_qt10 = (g.Sum(t => t.je_qt10)).Digit(je_digit),
                                   je_qt11 = (g.Sum(t => t.je_qt11)).Digit(je_digit),
                                   je_qt12 = (g.Sum(t => t.je_qt12)).Digit(je_digit),
                                   je_total = (g.Sum(t => t.je_total)).Digit(je_digit),
                                   je_wxrl = (g.Sum(t => t.je_wxrl)).Digit(je_digit),
                                   je_ysf = (g.Sum(t => t.je_ysf)).Digit(je_digit),
                                   je_yzf = (g.Sum(t => t.je_yzf)).Digit(je_digit),
                                   je_szrmb = (g.Sum(t => t.je_szrmb)).Digit(je_digit),
                                   je_dycoupon = (g.Sum(t => t.je_dycoupon)).Digit(je_digit),
                                   je_onlinepay = (g.Sum(t => t.je_onlinepay)).Digit(je_digit),
                                   mc_user = g.FirstOrDefault()?.mc_user
                               })
               .ToList();
            return result;
        }

        /// <summary>
        /// Lists bill headers with member, staff and payment details over a date range, reading
        /// only td_ls_1c and td_ls_skc. ht must hold dateb, datee and id_pay.
        /// </summary>
        public List<XsdModel> GetXsd(Hashtable ht)
        {
            string rqBegin = ht["dateb"].ToString(),
                rqEnd = ht["datee"].ToString(),
                id_pay = ht["id_pay"].ToString();
            List<Tb_User> users = new List<Tb_User>();
            List<Tb_Pay> pays = new List<Tb_Pay>();
            Transaction((conn, tran) =>
            {
                var t_user_sql = @"select * from tb_user";
                users = conn.QueryList<Tb_User>(t_user_sql, transaction: tran).ToList();
            }, dbType);
            Transaction((conn, tran) =>
            {
                var t_pay_sql = @"select * from tb_pay";
                pays = conn.QueryList<Tb_Pay>(t_pay_sql, transaction: tran).ToList();
            }, dbType);

            var ls1s = new List<Td_Ls_1_Query>();
            var lssks = new List<Td_Ls_Sk>();
            Transaction((conn, tran) =>
            {
                string sqlpay = "";
                // A non-empty id_pay keeps only bills that have at least one payment with that
                // id_pay. The payment query below is not filtered by id_pay, so payinfo still
                // lists every payment of a kept bill.
                if (!string.IsNullOrEmpty(id_pay))
                {
                    sqlpay = " and id in (select id_bill from td_ls_skc where id_pay=@id_pay)";
                }

                var t_ls1_sql = @"
                                select a.* from td_ls_1c a where a.rq>=@rqBegin and a.rq<=@rqEnd " + sqlpay;
                ls1s = conn.QueryList<Td_Ls_1_Query>(t_ls1_sql, new { rqBegin, rqEnd, id_pay }, transaction: tran).ToList();

                // Payments for all bills in the date range are loaded inside the same transaction
                // as the headers.
                var lssk_sql1 = @" select a.* from td_ls_skc a  where id_bill in (select id from td_ls_1c where rq>=@rqBegin and rq<=@rqEnd)";
                lssks = conn.QueryList<Td_Ls_Sk>(lssk_sql1, new { rqBegin, rqEnd }, transaction: tran).ToList();

            }, parameter: FlagDbType.Main);
            // Builds the member IN list from the first bill for each id_hy, in the same way as the
            // product lists elsewhere.
            var Ls1s_nodup = ls1s.Where((x, i) => ls1s.FindIndex(s => s.id_hy == x.id_hy) == i).ToList();
            var sb = new StringBuilder();
            foreach (var item in Ls1s_nodup)
            {
                sb.Append($"'{item.id_hy}',");
            }
            sb.Append("''");
            //查询hy
            var hys = new List<Tb_Hy>();
            Transaction((conn, tran) =>
            {
                var splistSql = $"select * from tb_hy where id in ({sb.ToString()})";
                hys = conn.QueryList<Tb_Hy>(splistSql, transaction: tran).ToList();
                // Keeps one row per member id so the left join below attaches at most one member
                // to each bill.
                hys = hys.Where((x, i) => hys.FindIndex(s => s.id == x.id) == i).ToList();
            }, dbType);


            // Same bm_djlx label map as in GetCpxsmx; unlisted codes show as 其他 in flag_type.
            var dic = new Dictionary<string, string>();
            dic.Add("LS010", "销售");
            dic.Add("LS020", "退货");
            dic.Add("LS030", "积分兑换");
            dic.Add("LS040", "换货");


            // The left join to pays replaces id_pay with the payment method's mc, or null when no
            // method matches, so payinfo shows names rather than ids.
            var lssks2 = from ls in lssks
                         from pay in pays.Where(p => p.id == ls.id_pay).DefaultIfEmpty() //LEFT JOIN
                         select new Td_Ls_Sk
                         {
                             id = ls.id,
                             id_bill = ls.id_bill,
                             je = ls.je,
                             je_ye = ls.je_ye,
                             id_pay = pay?.mc
                         };

            // The group join collects each bill's payments into bm, and payinfo joins them as "mc
            // je" pairs separated by "; ". A bill paid 30 and 20 by two methods gives "<first mc>
            // 30; <second mc> 20". A bill with no payments is still kept, with an empty payinfo.
            var result2 = from ls in ls1s
                          join sks in lssks2 on ls.id equals sks.id_bill into bm
                          select new
                          {
                              ls.id_hy,
                              ls.id_user,
                              ls.id_jbr,
                              ls.rq_create,
                              ls.dh,
                              ls.je_mxtotal,//计算使用
                              ls.je_ss,
                              ls.je_yh_total,
                              ls.je_ys,
                              ls.je_zh,
                              ls.jf_yd_mxtotal,
                              ls.rq,
                              ls.zk,
                              ls.bz,
                              ls.bm_djlx,
                              ls.bm_djlx_origin,
                              payinfo = string.Join("; ", bm.Select(b => $"{b.id_pay} {b.je}"))
                          };


            // The left join on id_user fills mc_jbr, and the next step left-joins users again on
            // id_jbr to fill mc_yyy. A missing user or member leaves the matching name, or
            // mc_phone, null.
            var hys2 = from ls in result2
                       from user in users.Where(u => u.id == ls.id_user).DefaultIfEmpty() //LEFT JOIN
                       from hh in hys.Where(h => h.id == ls.id_hy).DefaultIfEmpty() //LEFT JOIN
                       select new
                       {
                           ls,
                           mc_hy = hh?.name,
                           mc_phone = hh?.phone,
                           mc_jbr = user?.name
                       };
            var yyys2 = from ls in hys2
                        from user in users.Where(u => u.id == ls.ls.id_jbr).DefaultIfEmpty() //LEFT JOIN
                        select new
                        {
                            ls = ls.ls,
                            mc_hy = ls.mc_hy,
                            mc_phone = ls.mc_phone,
                            mc_jbr = ls.mc_jbr,
                            mc_yyy = user?.name
                        };
            var index = 1;
            // xh is incremented after the descending sort by rq_create, so numbering follows
            // display order. je shows je_mxtotal, and jf shows jf_yd_mxtotal through je_digit.
            // djlx_origin is looked up in ht_FlagDjlx only for a non-empty code it contains, and
            // is empty otherwise.
            var result = from ls in yyys2
                         orderby ls.ls.rq_create descending
                         select new XsdModel
                         {
                             xh = index++,//用于排序，展示序号
                             dh = ls.ls.dh,
                             je = ls.ls.je_mxtotal.Digit(je_digit),
                             je_ss = ls.ls.je_ss.Digit(je_digit),
                             je_yh = ls.ls.je_yh_total.Digit(je_digit),
                             je_ys = ls.ls.je_ys.Digit(je_digit),
                             je_zh = ls.ls.je_zh.Digit(je_digit),
                             jf = ls.ls.jf_yd_mxtotal.Digit(je_digit),
                             mc_hy = ls.mc_hy,
                             mc_phone = ls.mc_phone,
                             mc_jbr = ls.mc_jbr,
                             mc_yyy = ls.mc_yyy,
                             rq = ls.ls.rq,
                             zk = (ls.ls.zk).Digit(zk_digit).ToString(),
                             bz = ls.ls.bz,
                             payinfo = ls.ls.payinfo,
                             flag_type = dic.ContainsKey(ls.ls.bm_djlx) ? dic[ls.ls.bm_djlx] : "其他",
                             djlx_origin = (ls.ls.bm_djlx_origin != null && ls.ls.bm_djlx_origin != "" && Model.Enums.ht_FlagDjlx.Contains(ls.ls.bm_djlx_origin)) ? Model.Enums.ht_FlagDjlx[ls.ls.bm_djlx_origin].ToString() : "",
                         };
            return result.ToList();
        }

        /// <summary>
        /// Summarises bill headers per rq key over a date range, giving bill count, totals and the
        /// average je_ys per bill.
        /// </summary>
        public List<XsrbbModel> GetXsrbb(Hashtable ht)
        {
            string rqBegin = ht["dateb"].ToString(),
                rqEnd = ht["datee"].ToString();

            var ls1s = new List<Td_Ls_1>();
            Transaction((conn, tran) =>
            {
                // SUBSTR(rq,0,11) cuts rq to a leading part and returns it as rq, so bills sharing
                // that prefix fall into one group. Only the amount columns used below are
                // selected.
                var t_ls1_sql = @"select SUBSTR(rq,0,11) AS rq ,je_ys,je_yh_total,je_ss,je_zh,je_mxtotal from td_ls_1 where rq>=@rqBegin and rq<=@rqEnd
                                union all 
                                select SUBSTR(rq,0,11) AS rq ,je_ys,je_yh_total,je_ss,je_zh,je_mxtotal from td_ls_1c where rq>=@rqBegin and rq<=@rqEnd";
                ls1s = conn.QueryList<Td_Ls_1>(t_ls1_sql, new { rqBegin, rqEnd }, transaction: tran).ToList();
            }, parameter: FlagDbType.Main);

            // Rows are sorted by that rq text descending before grouping, so groups appear in
            // descending order. je_ys sums je_mxtotal, je_ss sums je_ss minus je_zh, sl_rs counts
            // bills, and dj_rs divides the summed je_ys by that count: je_ys 10, 20 and 30 give
            // sl_rs 3 and dj_rs 20. Every group holds at least one bill, so the divisor is never
            // zero.
            var result2 = ls1s.OrderByDescending(a => a.rq).GroupBy(a => new { a.rq })
                            .Select(g => new XsrbbModel
                            {
                                rq = g.FirstOrDefault()?.rq,
                                je_ys = (g.Sum(a => a.je_mxtotal)).Digit(je_digit),
                                je_yh = (g.Sum(a => a.je_yh_total)).Digit(je_digit),
                                je_ss = (g.Sum(a => (a.je_ss - a.je_zh))).Digit(je_digit),
                                sl_rs = g.Count(),
                                dj_rs = (g.Sum(a => a.je_ys) / g.Count()).Digit(je_digit)
                            }).ToList();
            var index = 1;
            // Sets xh by mutating each model in list order, numbering rows from 1.
            var result = result2.Select(t => { t.xh = index++; return t; }).ToList();
            return result;
        }

        /// <summary>
        /// Lists td_ls_jb_1 records whose rq_create falls in the range, one row per joined
        /// td_ls_jb_2 line.
        /// </summary>
        public List<LsjbModel> GetLsjb(Hashtable ht)
        {
            string rqBegin = ht["dateb"].ToString(),
                rqEnd = ht["datee"].ToString();

            // Payment methods and users come from their DAL classes with dbType rather than from
            // inline SQL.
            var pays = new Tb_PayDAL(dbType).GetList();
            var users = new Tb_UserDAL(dbType).GetList();
            var result = new List<LsjbModel>();
            Transaction((conn, tran) =>
            {
                var t_lsjb_sql = @"select a.rq,a.rq_create,a.rq_firstbill,a.rq_lastbill,a.je_xs,a.bs_xs,a.je_cz,a.id_user,b.id_pay,b.je je_pay,b.flag_type from td_ls_jb_1 a left join td_ls_jb_2 b on a.id = b.id_bill where a.rq_create>=@rqBegin and a.rq_create<=@rqEnd";
                result = conn.QueryList<LsjbModel>(t_lsjb_sql, new { rqBegin, rqEnd }, transaction: tran).ToList();
            }, parameter: FlagDbType.Main);
            // Maps the integer flag_type of each td_ls_jb_2 line to a label; other values show as
            // 其他.
            var dic = new Dictionary<int, string>();
            dic.Add(1, "销售");
            dic.Add(2, "退货");
            dic.Add(3, "充值");
            dic.Add(4, "购买次卡");
            dic.Add(5, "会员升级");
            dic.Add(6, "换现");
            dic.Add(7, "会员退卡");


            var index = 1;
            // Inner joins with pays on id_pay and users on id_user drop rows whose method or user
            // is not found. xh numbers rows after the sort by rq descending, and only je_pay and
            // je_xs pass through Digit.
            var result2 = from ls in result
                          join pay in pays on ls.id_pay equals pay.id
                          join user in users on ls.id_user equals user.id
                          orderby ls.rq descending
                          select new LsjbModel
                          {
                              xh = index++,
                              rq = ls.rq,
                              rq_create = ls.rq_create,
                              mc_user = user.name,
                              type = dic.ContainsKey(ls.flag_type) ? dic[ls.flag_type] : "其他",
                              pay_type = pay.mc,
                              bs_xs = ls.bs_xs,
                              je_cz = ls.je_cz,
                              id_user = ls.id_user,
                              id_pay = ls.id_pay,
                              je_pay = ls.je_pay.Digit(je_digit),
                              je_xs = ls.je_xs.Digit(je_digit),
                              rq_firstbill = ls.rq_firstbill,
                              rq_lastbill = ls.rq_lastbill
                          };
            return result2.ToList();
        }

        /// <summary>
        /// Lists the promotions that Tb_PromoteBLL.Search returns for the date range, newest
        /// rq_create first.
        /// </summary>
        public List<CXCXModel> GetCXCX(Hashtable ht)
        {
            string rqBegin = ht["dateb"].ToString(),
               rqEnd = ht["datee"].ToString();
            List<Tb_Promote_Query> _list = new List<Tb_Promote_Query>();
            Transaction((conn, tran) =>
            {
                _list = new Tb_PromoteBLL().Search(rqBegin, rqEnd);
            }, parameter: FlagDbType.Main);

            // Maps promotion style codes to labels; an empty or unlisted style gives an empty
            // bm_djlx_desc.
            var stateDic = new Dictionary<string, string>
            {
                { "dzsp","单组促销"},{"bill","整单促销"},{"spfl","整类促销"},
                { "dp","单品促销"},{"zh","组合促销"}
            };
            var index = 1;
            // day_b and day_e are reformatted to yyyy-MM-dd. flag_zsz and flag_stop show √ when
            // they equal 1 and are blank otherwise.
            var result = _list.OrderByDescending(a => a.rq_create).Select(a => new CXCXModel
            {
                xh = index++,
                bm_djlx_desc = !string.IsNullOrEmpty(a.style) ? (stateDic.ContainsKey(a.style) ? stateDic[a.style] : "") : "",
                day_b = Convert.ToDateTime(a.day_b).ToString("yyyy-MM-dd"),
                day_e = Convert.ToDateTime(a.day_e).ToString("yyyy-MM-dd"),
                dh = a.dh,
                bm = a.bm,
                mc_sp = a.mc_sp,
                rule_name = a.rule_name,
                flag_zsz = a.flag_zsz == 1 ? "√" : "",
                flag_stop = a.flag_stop == 1 ? "√" : "",
                sl_billxl = a.sl_billxl
            }).ToList();
            return result;
        }

        /// <summary>
        /// 获取商品库存
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GeSPKC(Hashtable ht)
        {
            var result = new BaseResult();
            // page and pageSize must parse as integers, or Convert.ToInt32 throws before any
            // request is made.
            var page = Convert.ToInt32(ht["page"].ToString());
            var pageSize = Convert.ToInt32(ht["pageSize"].ToString());
            // page is zero-based and becomes an inclusive row range: page 0 with pageSize 20 gives
            // rows 1 to 20, and page 2 gives rows 41 to 60.
            var p1 = page * pageSize + 1;
            var p2 = (page + 1) * pageSize;

            // Arguments for p_rep_spkc form one pipe-delimited string whose positions matter:
            // id_user, shop.id, the row range, id_shop and mc_sp, then id_sp, id_spfl, bm,
            // flag_state, zjm and onlykc, with empty slots between them. Adding or removing a |
            // shifts every later argument.
            var json_param = Utility.JsonConvert.SerializeObject(
                      new ProcedureCheck("p_rep_spkc",
                $"{id_user}|{shop.id}|{p1}|{p2}|{id_shop}|{ht["mc_sp"].ToString()}" +
                $"||{ht["id_sp"].ToString()}|{ht["id_spfl"].ToString()}|{ht["bm"].ToString()}||||||{ht["flag_state"].ToString()}|{ht["zjm"].ToString()}|" +
                $"{ht["onlykc"].ToString()}||||", ""),//存储过程参数
                "");
            var url = ApiUrl.ProcedureOutQuery;//存储过程接口
            var d = new Dictionary<string, string>
                    { {"id_shop", id_shop},//当前门店
                        {"id_masteruser",id_masteruser},
                        {"json_param", json_param}
                    };

            // The service's State decides Success; its Message and Data are copied into the result
            // unchanged.
            var r = WebPost<ServiceResult>(url, d, true);
            result.Success = r.State == ServiceState.Done;
            result.Message.Add(r.Message);

            result.Data = r.Data;
            return result;
        }

       
        /// <summary>
        /// 获取会员消费
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public List<CpxsmxModel> Gethyxf(Hashtable ht)
        {
            // Lists one member's purchased product lines over a date range. ht must hold dateb,
            // datee, mc and id_hy.
            var rqBegin = ht["dateb"].ToString();
            var rqEnd = ht["datee"].ToString();
            var mc = ht["mc"].ToString();
            var id_hy = ht["id_hy"].ToString();
            var userList = new List<Tb_User>();
            Transaction((conn, tran) =>
            {
                var ls1_sql = $@"select * from tb_user";
                userList = conn.QueryList<Tb_User>(ls1_sql, transaction: tran).ToList();
            }, dbType);
            var lsList = new List<Td_Ls_2_Query>();
            Transaction((conn, tran) =>
            {
                // Both line tables are filtered on id_hy as well as rq. union folds identical
                // rows, and the result is ordered by rq_create and then id_sp.
                var ls2_sql = $@"	
	                            select  * from  (
                                select b.*,a.rq,a.dh,a.flag_type,a.id_table,a.paihao,a.id_user id_jbr ,a.id_hy ,a.bm_djlx from td_ls_2 b left join td_ls_1 a on a.id = b.id_bill
                                where a.rq>=@rqBegin and a.rq<=@rqEnd and id_hy =@id_hy  
                                union  
                                select b.*,a.rq,a.dh,a.flag_type,a.id_table,a.paihao,a.id_user id_jbr,a.id_hy,a.bm_djlx from td_ls_2c b left join td_ls_1c a on a.id = b.id_bill
                                where a.rq>=@rqBegin and a.rq<=@rqEnd and id_hy =@id_hy
	                ) as X1
                ORDER BY  X1.rq_create ,id_sp";
                lsList = conn.QueryList<Td_Ls_2_Query>(ls2_sql, new { rqBegin, rqEnd, id_hy }, transaction: tran).ToList();
            }, parameter: FlagDbType.Main); 
            var lsList_NoDup = lsList.Where((x, i) => lsList.FindIndex(s => s.id_sp == x.id_sp) == i).ToList();
            //拼接id_nubs语句
            var sb = new StringBuilder();
            foreach (var item in lsList_NoDup)
            {
                sb.Append($"'{item.id_sp}',");
            }
            sb.Append("''");
            //查询sp
            var spList = new List<Tb_Shopsp_Query>();
            Transaction((conn, tran) =>
            {
                var splistSql = $"select a.*,b.mc as mc_spfl from tb_shopsp a left join tb_spfl b on a.id_spfl=b.id where id_sp in ({sb.ToString()})";
                if (!string.IsNullOrEmpty(mc))
                {
                    // A non-empty mc matches anywhere in mc, barcode, bm or zjm.
                    splistSql += " and (a.mc like @mc or a.barcode like @mc or a.bm like @mc or a.zjm like @mc)";
                }
                spList = conn.QueryList<Tb_Shopsp_Query>(splistSql, new { mc = "%" + mc + "%" }, transaction: tran).ToList();
            }, dbType);

            // The uncoded placeholder is always added, with its name passed through Tolang.
            spList.Add(new Tb_Shopsp_Query { id = "0", id_sp = "0", mc = "无码商品".Tolang(), dj_jh = 0.00m });
            //查询shop
            var shopList = new List<Tb_Shop>();
            Transaction((conn, tran) =>
            {
                var shop_query_sql = $"select * from tb_shop";
                shopList = conn.QueryList<Tb_Shop>(shop_query_sql, transaction: tran).ToList();
            }, dbType);
            //联合关联sp查询商品名称  
            var lsList_sp = (from ls in lsList
                             join ff in spList on ls.id_sp equals ff.id_sp
                             select ls).ToList();
            // The shop join is inner and the user join is left, so mc_jbr is null when no user
            // matches id_jbr. This report has no paging and no bill-type filter.
            var tempLsList =
                             from ls in lsList_sp
                             join ff in spList on ls.id_sp equals ff.id_sp

                             join cc in shopList on ls.id_shop equals cc.id

                             from uu in userList.Where(u => u.id == ls.id_jbr).DefaultIfEmpty() //LEFT JOIN

                             orderby ls.rq_create descending
                             select new { ls, ff, cc, uu };
            // xh counts from 1 in the descending rq_create order. mc_type passes 退货 through Tolang
            // when bm_djlx is LS020 and passes 销售 through Tolang for any other code.
            int xh = 1;
            var result = tempLsList
                         .Select(a => new CpxsmxModel
                         {
                             rq = a.ls.rq,
                             id_sp = a.ff.id_sp,
                             je = (a.ls.je >= 0 ? a.ls.je : a.ls.je).Digit(je_digit),
                             dj = (a.ls.dj).Digit(dj_digit),
                             sl = (a.ls.sl).Digit(sl_digit),
                             zjm = a.ff.zjm,
                             je_yh = (a.ls.je_yh_total + a.ls.je_yh_fp).Digit(je_digit),
                             bm = a.ff.bm,
                             id_spfl = a.ff.id_spfl,
                             mc = a.ff.mc,
                             dh = a.ls.dh,
                             mc_type = a.ls.bm_djlx == "LS020" ? "退货".Tolang() : "销售".Tolang(),
                             flag_channel = a.ls.flag_channel,
                             flag_type = a.ls.flag_type,
                             id_shop = a.ls.id_shop,
                             id_jbr = a.ls.id_jbr,
                             mc_jbr = a.uu?.name,
                             paihao = a.ls.paihao,
                             xh = xh++,
                             xh_detatil = a.ls.xh,
                             barcode = a.ff.barcode,
                             dw = a.ff.dw,
                             zk = a.ls.zk.ToString(),
                             je_ys = a.ls.je_ys
                         }).ToList();
            return result.ToList();
        }

        /// <summary>
        /// Lists td_hx records in a date range with the payment method name and user name for each
        /// record.
        /// </summary>
        public List<HxModel> GetHx(Hashtable ht)
        {
            string rqBegin = ht["dateb"].ToString(),
                rqEnd = ht["datee"].ToString();

            var users = new List<Tb_User>();
            Transaction((conn, tran) =>
            {
                var t_user_sql = @"select id,name from tb_user";
                users = conn.QueryList<Tb_User>(t_user_sql, transaction: tran).ToList();
            }, dbType);

            var pays = new List<Tb_Pay>();
            Transaction((conn, tran) =>
            {
                var t_pay_sql = @"select * from tb_pay";
                pays = conn.QueryList<Tb_Pay>(t_pay_sql, transaction: tran).ToList();
            }, dbType);

            var ls1s = new List<Td_Hx>();
            Transaction((conn, tran) =>
            {
                var t_ls1_sql = @"select * from td_hx where rq>=@rqBegin and rq<=@rqEnd";
                ls1s = conn.QueryList<Td_Hx>(t_ls1_sql, new { rqBegin, rqEnd }, transaction: tran).ToList();
            }, parameter: FlagDbType.Main);
            // Each td_hx row is inner-joined to its pay and its user, so rows with an unknown
            // id_pay or id_user drop out. The nested pairs mean a.a.a is the td_hx row, a.a.b the
            // pay and a.d the user. je_ss is je_sm minus je_hx after both pass through Digit, so
            // 100 and 80 give 20. Formatting rq to seconds and parsing it back drops any fraction
            // of a second.
            var result = ls1s
                       .Join(pays,
                               a => a.id_pay,
                               b => b.id,
                               (a, b) => new { a, b })
                        .Join(users,
                                a => a.a.id_user,
                                d => d.id,
                                (a, d) => new { a, d })
                        .OrderByDescending(a => a.a.a.rq_create)
                        .Select(a => new HxModel
                        {
                            dh = a.a.a.dh,
                            je_hx = a.a.a.je_hx.Digit(je_digit),
                            je_sm = a.a.a.je_sm.Digit(je_digit),
                            pay_mc = a.a.b.mc,
                            mc_user = a.d.name,
                            id_user = a.d.id,
                            je_ss = (a.a.a.je_sm.Digit(je_digit) - a.a.a.je_hx.Digit(je_digit)),
                            rq_create = Convert.ToDateTime(Convert.ToDateTime(a.a.a.rq).ToString("yyyy-MM-dd HH:mm:ss"))
                        }).ToList();
            // xh is set after the sorted list is built, numbering rows from 1.
            int xh = 1;
            return result.Select(t => { t.xh = xh++; return t; }).ToList();
        }

        /// <summary>
        /// 获取次日达销售统计查询，商品级别
        /// </summary>
        /// <returns></returns>
        public List<Nextshift_SpSale> GetSpSale()
        {
            // Copies the id_lsjb member into a local so the anonymous parameter object carries it
            // under that name. Lines of every bill with this id_lsjb are read from both line
            // tables.
            var id_lsjb = this.id_lsjb;
            var lsList = new List<Td_Ls_2>();
            Transaction((conn, tran) =>
            {
                var t_ls2_sql = "select * from td_ls_2 where id_bill in (select id from td_ls_1 where id_lsjb=@id_lsjb)  union all select * from td_ls_2c where id_bill in (select id from td_ls_1c where id_lsjb=@id_lsjb )";
                lsList = conn.QueryList<Td_Ls_2>(t_ls2_sql, new { id_lsjb }, transaction: tran).ToList();
            }, parameter: FlagDbType.Main);
            // Keeps the first line per id_sp to build the product IN list.
            var lsList_NoDup = lsList.Where((x, i) => lsList.FindIndex(s => s.id_sp == x.id_sp) == i).ToList();
            //拼接id_nubs语句
            var sb = new StringBuilder();
            foreach (var item in lsList_NoDup)
            {
                sb.Append($"'{item.id_sp}',");
            }
            sb.Append("''");
            //查询sp
            List<SpSale> spList = new List<SpSale>();
            Transaction((conn, tran) =>
            {
                // path from tb_spfl is selected as well, because the parent category below is
                // taken from it.
                var splistSql = $"select a.*,b.mc as mc_spfl ,b.path  from tb_shopsp a left join tb_spfl b on a.id_spfl = b.id  where  id_sp in ({sb.ToString()})";
                spList = conn.QueryList<SpSale>(splistSql, transaction: tran).ToList();
            }, dbType);
            // The placeholder carries path "/0/-1" and id_spfl "-1" so the path split below also
            // works for uncoded lines.
            spList.Add(new SpSale { id = "0", id_sp = "0", mc = "无码商品", dj_jh = 0.00m, path = "/0/-1", id_spfl = "-1" });

            var tb_spfl = new Tb_SpflBLL().GetList();
            var index = 1;
            // id_spfl_father is the third piece of path split on '/': "/0/-1" splits into "", "0"
            // and "-1" and gives "-1", and a path with fewer than two slashes throws. Lines are
            // grouped by id_sp, with sl and je (taken from je_ys) summed. mc_spfl_father is not
            // assigned in the first projection.
            var result2 = (from ls in lsList
                           join sp in spList on ls.id_sp equals sp.id_sp
                           orderby ls.rq_create descending
                           select new { ls, sp })
         .Select(a => new Nextshift_SpSale
         {
             id_sp = a.ls.id_sp,
             mc = a.sp.mc,
             dw = a.sp.dw,
             sl = a.ls.sl,
             je = a.ls.je_ys,
             id_spfl = a.sp.id_spfl,
             mc_spfl = a.sp.mc_spfl,
             id_spfl_father = a.sp.path.Split('/')[2]
         }).GroupBy(a => new { a.id_sp })
         .Select(g => new Nextshift_SpSale
         {
             id_sp = g.FirstOrDefault()?.id_sp,
             mc = g.FirstOrDefault()?.mc,
             dw = g.FirstOrDefault()?.dw,
             sl = g.Sum(t => t.sl).Digit(sl_digit),
             je = g.Sum(t => t.je).Digit(je_digit),
             id_spfl = g.FirstOrDefault()?.id_spfl,
             mc_spfl = g.FirstOrDefault()?.mc_spfl,
             id_spfl_father = g.FirstOrDefault()?.id_spfl_father,
             mc_spfl_father = g.FirstOrDefault()?.mc_spfl_father,//临时赋值，用于排序，后面单独获取
             xh = index++
         }).ToList();
            //最后赋值父类分类名称
            foreach (var item in result2)
            {
                // The parent name is looked up by id_spfl_father in the tb_spfl list, or set empty
                // when none matches. The id_sp "0" row then gets -1 and 无码商品 for both its own and
                // its parent category.
                item.mc_spfl_father = tb_spfl.FirstOrDefault(a => a.id == item.id_spfl_father)?.mc ?? "";
                if (item.id_sp== "0")
                {
                    item.id_spfl = item.id_spfl_father = "-1";
                    item.mc_spfl = item.mc_spfl_father = "无码商品";
                }
            }
            return result2;  

        }


        /// <summary>
        /// Forwards a query for one id_hy and date range to ApiUrl.MemberCzQuery through MemberPost
        /// and returns that BaseResult as it is.
        /// </summary>
        public BaseResult GeHycz(Hashtable ht)
        {
            var rqBegin = ht["dateb"].ToString();
            var rqEnd = ht["datee"].ToString();
            var id_hy = ht["id_hy"].ToString();
            // page and pageSize are parsed to int and written back as text, so non-numeric input
            // throws before any request. pageSize goes out under the key limit.
            var page = Convert.ToInt32(ht["page"].ToString());
            var pageSize = Convert.ToInt32(ht["pageSize"].ToString());
            // dh and id_hyfl are sent empty, and sort_Str is fixed to rq.
            var d = new Dictionary<string, string>
                    { {"APPID", member_appid},
                        {"id_shop", id_shop},//当前门店
                        {"id_masteruser",id_masteruser},//总部门店
                        {"id_shop_master",id_shop_master},//总部门店
                        {"page",page.ToString() },
                        {"limit",pageSize.ToString() },
                        {"rq_begin", rqBegin},
                        {"rq_end", rqEnd },
                        {"dh","" },
                        {"id_hy", id_hy},
                        {"id_hyfl","" },
                        {"sort_Str","rq" }//排序
                    };
            var r = new BaseResult();
            return MemberPost(ApiUrl.MemberCzQuery, d);
        }
        /// <summary>
        /// Sends the product summary filters (id_spfl, barcode, bm, mc_sp) with dates and paging to
        /// ApiUrl.GetSpxshzReportData through WebPost_DWT instead of querying locally.
        /// </summary>
        public BaseResult GetCpxshz_Service(Hashtable ht)
        {
            //分页
            var page = Convert.ToInt32(ht["page"].ToString());
            var pageSize = Convert.ToInt32(ht["pageSize"].ToString());
            var rq_begin = ht["dateb"].ToString();
            var rq_end = ht["datee"].ToString();
            //条件
            var id_spfl = ht["id_spfl"].ToString();
            var barcode = ht["barcode"].ToString();
            // bm from ht goes out under the key bm_sp, and s_type is fixed to sp.
            var bm_sp = ht["bm"].ToString();
            var mc_sp = ht["mc_sp"].ToString();
            var d = new Dictionary<string, string>
                    { {"id_shop", id_shop},//当前门店
                        {"id_spfl", id_spfl},
                        {"barcode", barcode},
                        {"bm_sp", bm_sp},
                        {"mc_sp",mc_sp },
                        {"s_type","sp" },//默认
                        {"rq_begin", rq_begin},
                        {"rq_end", rq_end},
                        {"page",page.ToString() },
                        {"pageSize",pageSize.ToString() }
                    };
            var r = new BaseResult();
            r = WebPost_DWT<BaseResult>(ApiUrl.GetSpxshzReportData, d);
            return r;
        }
        /// <summary>
        /// Posts only id_shop, the date range and paging to ApiUrl.GetSkhzReportAdlApi and returns
        /// the service's BaseResult.
        /// </summary>
        public BaseResult GetSkhzReportAdlApi_Service(Hashtable ht)
        {
            //分页
            var page = Convert.ToInt32(ht["page"].ToString());
            var pageSize = Convert.ToInt32(ht["pageSize"].ToString());
            var rq_begin = ht["dateb"].ToString();
            var rq_end = ht["datee"].ToString();
            var d = new Dictionary<string, string>
                    { {"id_shop", id_shop},//当前门店
                        {"rq_begin", rq_begin},
                        {"rq_end", rq_end},
                        {"page",page.ToString() },
                        {"pageSize",pageSize.ToString() }
                    };
            var r = new BaseResult();
            r = WebPost_DWT<BaseResult>(ApiUrl.GetSkhzReportAdlApi, d);
            return r;
        }

        /// <summary>
        /// Runs p_rep_capcash_mx through the procedure query service for one id_sp_cap and
        /// id_shopsp over a date range.
        /// </summary>
        public BaseResult GeCapCash_hz_Service(Hashtable ht)
        {
            var rq_begin = ht["dateb"].ToString();
            var rq_end = ht["datee"].ToString();
            //分页
            var page = Convert.ToInt32(ht["page"].ToString());
            var pageSize = Convert.ToInt32(ht["pageSize"].ToString());
            //条件
            var id_sp_cap = ht["id_sp_cap"].ToString();
            var id_shopsp = ht["id_shopsp"].ToString();
            // The procedure receives id_user, id_shop twice, id_sp_cap, id_shopsp, both dates and
            // the raw page and pageSize, pipe-delimited with a trailing |. Unlike GeSPKC, page is
            // not turned into a row range here.
            var json_param = Utility.JsonConvert.SerializeObject(
                        new ProcedureCheck("p_rep_capcash_mx",
                                            $"{id_user}|{id_shop}|{id_shop}|{id_sp_cap}|{id_shopsp}|{rq_begin}|{rq_end}|{page}|{pageSize}|", ""),//存储过程参数
                        "");
            var url = ApiUrl.ProcedureOutQuery;//存储过程接口
            var d = new Dictionary<string, string>
                    { {"id_shop", id_shop},//当前门店
                        {"id_masteruser",id_masteruser},
                        {"json_param", json_param}
                    };
            var r = new BaseResult();
            // Success reflects whether State is ServiceState.Done, and Message and Data are copied
            // from the service result.
            var o = this.WebPost<ServiceResult>(url, d, true);
            r.Success = (o.State == ServiceState.Done);
            r.Message.Add(o.Message);
            r.Data = o.Data;
            return r;
        }
        /// <summary>
        /// 获取开始时间
        /// </summary>
        /// <param name="TimeType">周，月，季，年</param>
        /// <param name="now">当前时间</param>
        /// <returns></returns>
        public DateTime GetTimeStartByType(string TimeType, DateTime now)
        {
            // Every case moves now only with AddDays or AddMonths, so the returned start keeps
            // now's time of day. Any TimeType other than the four listed returns now unchanged.
            switch (TimeType)
            {
                case "Week":
                    var weekday = (int)now.DayOfWeek;//判断当前时间至周一有几天
                    // DayOfWeek counts Sunday as 0, and mapping it to 7 makes Monday the first
                    // day. Wednesday (3) steps back 2 days and Sunday steps back 6, so both land
                    // on Monday.
                    if (weekday == 0)
                    {
                        weekday = 7;
                    }
                    return now.AddDays(-weekday + 1);
                case "Month":
                    // Day 20 steps back 19 days to day 1 of the same month.
                    return now.AddDays(-now.Day + 1);//当前月的第一天
                case "Season":
                    // (Month - 1) % 3 is how far the month sits into its quarter: month 5 gives 1,
                    // so c falls in month 4, and the next line moves it to day 1. If AddMonths
                    // clamps day 31 to a shorter month, that step still lands on day 1.
                    var c = now.AddMonths(-(now.Month - 1) % 3);
                    return c.AddDays(-c.Day + 1);
                case "Year":
                    // Day 40 of the year steps back 39 days to the first day of the year.
                    return now.AddDays(-now.DayOfYear + 1);
                default:
                    return now;
            }
        }

        /// <summary>
        /// 获取结束时间
        /// </summary>
        /// <param name="TimeType">周，月，季，年</param>
        /// <param name="now">当前时间</param>
        /// <returns></returns>
        public DateTime GetTimeEndByType(string TimeType, DateTime now)
        {
            // As with the start helper, each case keeps now's time of day, and an unknown TimeType
            // returns now.
            switch (TimeType)
            {
                case "Week":
                    var weekday = (int)now.DayOfWeek;
                    if (weekday == 0)//周日，返回0
                        weekday = 7;
                    // Wednesday (3) moves 4 days forward and Sunday (7) moves 0, so the week ends
                    // on Sunday.
                    return now.AddDays(7 - weekday);
                case "Month":
                    // Moves into the next month, back to its day 1, then one day back, which gives
                    // the last day of now's month: day 15 of a 30-day month ends on day 30.
                    var d = now.AddMonths(1);
                    d = d.AddDays(-now.AddMonths(1).Day + 1);
                    return d.AddDays(-1);
                case "Season":
                    // For month 5, 3 - 1 - 1 = 1, so c is month 6; e becomes day 1 of month 7, and
                    // one day back gives the last day of month 6. Month 3 gives 0 and stays in
                    // month 3.
                    var c = now.AddMonths(3 - (now.Month - 1) % 3 - 1);
                    var e = c.AddMonths(1);
                    e = e.AddDays(-c.AddMonths(1).Day + 1);
                    return e.AddDays(-1);
                case "Year":
                    // Subtracting the next year's DayOfYear from a date in that year lands on the
                    // last day of now's year; day 40 steps back exactly 40 days.
                    var b = now.AddYears(1);
                    return b.AddDays(-b.DayOfYear);
                default:
                    break;
            }
            return now;
        }
    }
}
