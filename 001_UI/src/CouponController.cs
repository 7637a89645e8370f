/*
 * Turns the order lines into coupon-matching items and sends them, with the order totals and the
 * member id, through CouponBLL.GetAllByOrderInfo. It returns the reported coupons with the largest
 * je_use first, or null when the call does not succeed.
 */
using BLL;
using Model;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace UI
{
    public class CouponController
    {
        public List<CouponModel> GetList(Td_Pos_1 _head, List<Line> _lines, Member _member)
        {
            var bll = new BLL.CouponBLL();
            var param = new Hashtable();
            var orderItem = new List<Tb_Shopsp_Coupon>();
            List<Tb_Spfl> list_Tb_Spfl = new Tb_SpflBLL().GetList();
            foreach (var item in _lines)
            {
                // When no category matches id_spfl, sp_type is left null.
                var tb_Spfl = list_Tb_Spfl.FirstOrDefault(t => t.id == item?.id_spfl);
                // je_nopromote is zero for any line carrying id_billcx or id_billcx_zsz; only
                // lines with neither keep their je_ys there.
                orderItem.Add(new Tb_Shopsp_Coupon()
                {
                    barcode = item.barcode,
                    bm_sp = item.bm,
                    dj = item.dj,
                    je = item.je,
                    je_pay = item.je_ys,
                    mc_sp = item.mc,
                    sl = item.sl,
                    sp = item.id_sp,
                    sp_type = tb_Spfl?.path,
                    xh = item.xh,
                    je_nopromote = (!string.IsNullOrEmpty(item.id_billcx) || !string.IsNullOrEmpty(item.id_billcx_zsz)) ? 0 : item.je_ys
                });
            }
            var json = Utility.JsonConvert.SerializeObject(orderItem, "");
            param.Add("je", _lines.Sum(t => t.je));
            // With no head, the payable total is the sum of the lines' je_ys; otherwise the head's
            // own je_ys is sent.
            param.Add("je_pay", _head == null ? _lines.Sum(t => t.je_ys) : _head.je_ys);
            // id_hy is null when no member is given.
            param.Add("id_hy", _member?.baseinfo.id);
            param.Add("orderItem", json);
            var resutl = bll.GetAllByOrderInfo(param);
            if (resutl.Success)
            {
                var list = Utility.JsonConvert.DeserializeObject<List<CouponModel>>(resutl.Data.ToString());
                return list.OrderByDescending(t => t.je_use).ToList();
            }
            return null;
        }
    }
}
