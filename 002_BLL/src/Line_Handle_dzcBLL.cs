/*
 * Turns scale-printed barcodes into priced sale lines. The abstract base checks a two-character
 * prefix against dzc_bs. Six subclasses each add a length test (13 or 18 characters) and an
 * of_analyz. Each of_analyz reads a product code from characters 2–6, looks up rows through
 * Tb_ShopspBLL.GetList1, picks and checks one row, then reads one or two five-digit fields whose
 * decimal position comes from settings such as barcode_dj_digit, barcode_je_digit,
 * barcode_zl_digit and barcode_sl_digit. A decoded line comes back as a Tb_Shopsp_Query in
 * BaseResult.Data with sl, je, dj and a dzc_type tag, and every rejection returns Success false
 * with a message and a log entry. of_analyz does no length check of its own, so of_isdzcsp is the
 * gate before it.
 */
using System;
using System.Linq;
using Utility;
using Promote;
using Model;
namespace BLL
{
	/// <summary>
	/// As written, of_isdzcsp accepts any string whose first two characters equal dzc_bs, and
	/// of_analyz returns an empty successful result, so each subclass overrides both.
	/// </summary>
	public abstract class Line_Handle_dzcBLL : BaseBLL
	{
		/// <summary>
		/// 电子秤码判断
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public virtual bool of_isdzcsp(string val)
		{
			// Substring(0, 2) throws for a null value or one shorter than two characters, so the
			// prefix test assumes at least two characters; the != comparison is ordinal and
			// case-sensitive.
			if (val.Substring(0, 2) != dzc_bs)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 电子秤码解析
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public virtual BaseResult of_analyz(string val)
		{
			BaseResult br = new BaseResult { Success = true };

			return br;
		}
	}

	/// <summary>
	/// 单价重量码解析
	/// </summary>
	public class Line_Handle_dzc_dj_zlBLL : Line_Handle_dzcBLL
	{
		/// <summary>
		/// The je_zl, zl_dj and zl_je decoders use the same 18-character test, so this check alone
		/// cannot tell those layouts apart; which subclass handles a code depends on which instance
		/// is used.
		/// </summary>
		public override bool of_isdzcsp(string val)
		{
			#region 非电子秤商品
			if (!base.of_isdzcsp(val))
			{
				return false;
			}
			if (val.Length != 18)
			{
				return false;
			}
			#endregion
			return true;
		}

		public override BaseResult of_analyz(string val)
		{
			BaseResult br = new BaseResult { Success = true };
			Log.Info("分析18位单价重量码:" + val);
			int li_digit = barcode_zl_digit;
			decimal ld_zl, ld_sl, ld_dj, ld_je, ld_ls;
			Tb_Shopsp_Query sp = new Tb_Shopsp_Query();
			// In an 18-character code the layout is prefix (0–1), product code (2–6), first field
			// (7–11), second field (12–16), and index 17 is never read.
			string sp_code = val.Substring(2, 5);
			var list = new Tb_ShopspBLL().GetList1(sp_code);
			if (list == null || list.Count() == 0)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品不存在！");
				return br;
			}
			var item = new Tb_Shopsp();
			if (list.Count() == 1)
			{
				item = list[0];
			}
			else if (list.Count() > 1)
			{
				// When several rows share the code, the first with flag_state 1, flag_delete 0 and
				// a non-zero flag_czfs wins; otherwise the first row is used, and the status
				// checks below decide whether it is rejected.
				item = list.FirstOrDefault(a => a.flag_state != 2 && a.flag_delete == 0 && a.flag_state == 1 && a.flag_czfs != 0);
				if (item == null)
				{
					item = list[0];
				}
			}
			if (item == null)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品不存在！");
				return br;
			}
			#region 商品状态判断
			// Deleted rows and flag_state 9 are shown to the user as not existing, while
			// flag_state 2 gets its own message; both cases log the same text.
			if (item.flag_delete != 0 || item.flag_state == 9)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品停用或删除！");
				return br;
			}
			if (item.flag_state == 2)
			{
				br.Message.Add(val + "电子秤商品状态为停用,请重新输入！");
				br.Success = false;
				Log.Info(val + "电子秤商品停用或删除！");
				return br;
			}
			// A flag_czfs of 2 reads the quantity field with barcode_sl_digit decimals instead of
			// barcode_zl_digit.
			if (item.flag_czfs == 2)
			{
				li_digit = barcode_sl_digit;
			}
			#endregion
			// Insert puts a point that many places from the right of the five-digit field: with
			// barcode_dj_digit 2, "01250" becomes "012.50", i.e. 12.50. A digit setting above 5
			// makes Insert throw, and a field that fails to parse leaves 0, which the checks below
			// reject.
			decimal.TryParse(val.Substring(7, 5).Insert(5 - barcode_dj_digit, "."), out ld_dj);
			decimal.TryParse(val.Substring(12, 5).Insert(5 - li_digit, "."), out ld_zl);
			if (ld_zl <= 0)
			{
				br.Message.Add("称重重量不能小于等于零");
				br.Success = false;
				Log.Info(val + "称重重量不能小于等于零");
				return br;
			}
			if (ld_dj <= 0)
			{
				br.Message.Add("称重单价不能小于等于零");
				br.Success = false;
				Log.Info(val + "称重单价不能小于等于零");
				return br;
			}
			// The row is mapped only after every check has passed, so a failed result carries no
			// Data.
			sp = EntityUtil.Mapper<Tb_Shopsp_Query, Tb_Shopsp>(item);
			// With unit_type "1" and flag_czfs 1, ld_zl is doubled before the amount is worked
			// out, e.g. 0.500 becomes 1.000.
			if (unit_type == "1")
			{
				if (sp.flag_czfs == 1)
				{
					ld_zl = ld_zl * 2;
				}

			}
			// The amount is derived, not read: ld_zl 0.800 at ld_dj 15.00 gives je 12.00. dj_hy
			// also takes the scanned price.
			ld_je = ld_zl * ld_dj;
			sp.dj_hy = ld_dj;
			sp.dzc_type = "dj_zl";
			sp.sl = ld_zl;
			sp.je = ld_je;
			sp.dj = ld_dj;
			br.Data = sp;
			br.Success = true;
			return br;
		}
	}
	/// <summary>
	/// 金额码解析
	/// </summary>
	public class Line_Handle_dzc_jeBLL : Line_Handle_dzcBLL
	{
		public override bool of_isdzcsp(string val)
		{
			#region 非电子秤商品
			if (!base.of_isdzcsp(val))
			{
				return false;
			}
			// A 13-character code holds the prefix, the product code and one five-digit field.
			if (val.Length != 13)
			{
				return false;
			}
			#endregion
			return true;
		}

		public override BaseResult of_analyz(string val)
		{
			BaseResult br = new BaseResult { Success = true };
			Log.Info("分析13位金额码:" + val);
			int li_digit = barcode_zl_digit;
			decimal ld_zl, ld_sl, ld_dj, ld_je, ld_ls;
			Tb_Shopsp_Query sp = new Tb_Shopsp_Query();
			string sp_code = val.Substring(2, 5);
			var list = new Tb_ShopspBLL().GetList1(sp_code);
			if (list == null || list.Count() == 0)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品不存在！");
				return br;
			}
			var item = new Tb_Shopsp();
			if (list.Count() == 1)
			{
				item = list[0];
			}
			else if (list.Count() > 1)
			{
				item = list.FirstOrDefault(a => a.flag_state != 2 && a.flag_delete == 0 && a.flag_state == 1 && a.flag_czfs != 0);
				if (item == null)
				{
					item = list[0];
				}
			}
			if (item == null)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品不存在！");
				return br;
			}
			#region 商品状态判断
			if (item.flag_delete != 0 || item.flag_state == 9)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品停用或删除！");
				return br;
			}
			if (item.flag_state == 2)
			{
				br.Message.Add(val + "电子秤商品状态为停用,请重新输入！");
				br.Success = false;
				Log.Info(val + "电子秤商品停用或删除！");
				return br;
			}
			#endregion

			ld_ls = item.dj_ls;
			// The only field is the amount; "01250" with barcode_je_digit 2 gives 12.50.
			decimal.TryParse(val.Substring(7, 5).Insert(5 - barcode_je_digit, "."), out ld_je);
			if (ld_je <= 0)
			{
				br.Message.Add("称重金额不能小于等于零");
				Log.Info(val + "称重金额不能小于等于零");
				br.Success = false;
				return br;
			}
			sp = EntityUtil.Mapper<Tb_Shopsp_Query, Tb_Shopsp>(item);

			if (item.flag_czfs == 2)
			{
				li_digit = barcode_sl_digit;
			}
			//金额
			if (base_tj_scale == "1")
			{
				// With base_tj_scale "1", the dj of the last promotion from GetByid_sp replaces
				// dj_ls unless that dj is 0; any other setting uses dj_ls.
				var promote = new Tb_PromoteBLL().GetByid_sp(sp.id_sp);

				if (promote != null && promote.Count() > 0)
				{
					if (promote.LastOrDefault().dj == 0)
					{
						ld_dj = item.dj_ls;
					}
					else
					{
						ld_dj = promote.LastOrDefault().dj;
					}
				}
				else
				{
					ld_dj = item.dj_ls;
				}
			}
			else
			{
				ld_dj = item.dj_ls;
			}
			// The quantity is worked back from the amount: je 12.50 at dj 5.00 gives sl 2.5. A
			// zero price avoids dividing by zero by booking one unit priced at the scanned amount.
			if (ld_dj == 0)
			{
				ld_zl = 1;
				ld_dj = ld_je;
			}
			else
			{
				ld_zl = ld_je / ld_dj;
			}
			// Unlike the weighed decoders, this one leaves dj_hy as it came from the product row.
			sp.dzc_type = "je";
			sp.sl = ld_zl;
			sp.je = ld_je;
			sp.dj = ld_dj;
			br.Data = sp;
			br.Success = true;
			return br;
		}

		/// <summary>
		/// 更新惠员价金额
		/// </summary>
		public void of_updateprice(Tb_Shopsp_Query sp, decimal ad_dj_hy, ref decimal ad_sl, ref decimal ad_dj, ref decimal ad_je)
		{
			#region  计量
			// Acts only when barcode_13_tj is "0". A non-zero ad_dj_hy that differs from ad_dj
			// replaces the price and recomputes ad_sl, so the amount stays fixed, e.g. je 12.00 at
			// a new price of 4.00 gives sl 3.
			if (barcode_13_tj == "0")
			{
				if (ad_dj != ad_dj_hy && ad_dj_hy != 0)
				{
					ad_dj = ad_dj_hy;
					ad_sl = ad_je / ad_dj;
				}
				else if (ad_dj != ad_dj_hy && ad_dj_hy != 0)
				{
					ad_dj = ad_dj_hy;
					ad_je = ad_sl * ad_dj;
				}
			}
			#endregion
		}

		/// <summary>
		/// 更新批发价金额
		/// </summary>
		public void of_updatepfprice(Tb_Shopsp_Query sp, decimal ad_dj_hy, ref decimal ad_sl, ref decimal ad_dj, ref decimal ad_je)
		{
			var br = new BaseResult();
			br.Success = true;
			// A zero ad_dj_hy, or one equal to sp.dj, restores sp.dj_ls and sp.je. Otherwise the
			// new price applies and the amount is recomputed from the current quantity, e.g. sl
			// 2.5 at 4.00 gives je 10.00.
			if (ad_dj_hy == 0 || ad_dj_hy == sp.dj)
			{
				ad_dj = sp.dj_ls;
				ad_je = sp.je;
			}
			else
			{
				ad_dj = ad_dj_hy;
				ad_je = ad_sl * ad_dj;
			}
		}
	}
	/// <summary>
	/// 金额重量码解析
	/// </summary>
	public class Line_Handle_dzc_je_zlBLL : Line_Handle_dzcBLL
	{
		public override bool of_isdzcsp(string val)
		{
			#region 非电子秤商品
			if (!base.of_isdzcsp(val))
			{
				return false;
			}
			if (val.Length != 18)
			{
				return false;
			}
			#endregion
			return true;
		}

		public override BaseResult of_analyz(string val)
		{
			BaseResult br = new BaseResult { Success = true };
			Log.Info("分析18位金额重量码:" + val);
			int li_digit = barcode_zl_digit;
			decimal ld_zl, ld_sl, ld_dj, ld_je;
			Tb_Shopsp_Query sp = new Tb_Shopsp_Query();
			string sp_code = val.Substring(2, 5);
			var list = new Tb_ShopspBLL().GetList1(sp_code);
			if (list == null || list.Count() == 0)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品不存在！");
				return br;
			}
			var item = new Tb_Shopsp();
			if (list.Count() == 1)
			{
				item = list[0];
			}
			else if (list.Count() > 1)
			{
				item = list.FirstOrDefault(a => a.flag_state != 2 && a.flag_delete == 0 && a.flag_state == 1 && a.flag_czfs != 0);
				if (item == null)
				{
					item = list[0];
				}
			}
			if (item == null)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品不存在！");
				return br;
			}
			#region 商品状态判断
			if (item.flag_delete != 0 || item.flag_state == 9)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品停用或删除！");
				return br;
			}
			if (item.flag_state == 2)
			{
				br.Message.Add(val + "电子秤商品状态为停用,请重新输入！");
				br.Success = false;
				Log.Info(val + "电子秤商品停用或删除！");
				return br;
			}
			#endregion
			if (item.flag_czfs == 2)
			{
				li_digit = barcode_sl_digit;
			}

			// The first field is the amount and the second the quantity, the reverse of the zl_je
			// decoder.
			decimal.TryParse(val.Substring(7, 5).Insert(5 - barcode_je_digit, "."), out ld_je);
			decimal.TryParse(val.Substring(12, 5).Insert(5 - li_digit, "."), out ld_zl);
			if (ld_zl <= 0)
			{
				br.Message.Add("称重重量不能小于等于零");
				br.Success = false;
				Log.Info(val + "称重重量不能小于等于零");
				return br;
			}
			if (ld_je <= 0)
			{
				br.Message.Add("称重金额不能小于等于零");
				br.Success = false;
				Log.Info(val + "称重金额不能小于等于零");
				return br;
			}
			// As in the other decoders, the doubling rule below reads flag_czfs from the mapped
			// copy.
			sp = EntityUtil.Mapper<Tb_Shopsp_Query, Tb_Shopsp>(item);
			if (unit_type == "1")
			{
				if (sp.flag_czfs == 1)
				{
					ld_zl = ld_zl * 2;
				}
			}
			// The price is derived by division, which cannot divide by zero because ld_zl was
			// checked positive. It uses the doubled ld_zl where that rule applies, e.g. je 12.00
			// over 0.800 gives dj 15.
			ld_dj = ld_je / ld_zl;
			sp.dj_hy = ld_dj;
			sp.dzc_type = "je_zl";
			sp.sl = ld_zl;
			sp.je = ld_je;
			sp.dj = ld_dj;
			br.Data = sp;
			br.Success = true;
			return br;
		}
	}
	/// <summary>
	/// 电子秤重量码解析
	/// </summary>
	public class Line_Handle_dzc_zlBLL : Line_Handle_dzcBLL
	{
		public override bool of_isdzcsp(string val)
		{
			#region 非电子秤商品
			if (!base.of_isdzcsp(val))
			{
				return false;
			}
			// The single five-digit field here is the quantity, read with barcode_zl_digit or
			// barcode_sl_digit decimals.
			if (val.Length != 13)
			{
				return false;
			}
			#endregion
			return true;
		}

		public override BaseResult of_analyz(string val)
		{
			BaseResult br = new BaseResult { Success = true };
			Log.Info("分析13位重量码:" + val);
			int li_digit = barcode_zl_digit;
			// ld_je starts at 0 and nothing changes it, so this decoder returns je 0 alongside sl
			// and the list price.
			decimal ld_zl, ld_sl, ld_dj, ld_je = 0, ld_ls;
			Tb_Shopsp_Query sp = new Tb_Shopsp_Query();
			string sp_code = val.Substring(2, 5);
			var list = new Tb_ShopspBLL().GetList1(sp_code);
			if (list == null || list.Count() == 0)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品不存在！");
				return br;
			}
			var item = new Tb_Shopsp();
			if (list.Count() == 1)
			{
				item = list[0];
			}
			else if (list.Count() > 1)
			{
				item = list.FirstOrDefault(a => a.flag_state != 2 && a.flag_delete == 0 && a.flag_state == 1 && a.flag_czfs != 0);
				if (item == null)
				{
					item = list[0];
				}
			}
			if (item == null)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品不存在！");
				return br;
			}
			#region 商品状态判断
			if (item.flag_delete != 0 || item.flag_state == 9)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品停用或删除！");
				return br;
			}
			if (item.flag_state == 2)
			{
				br.Message.Add(val + "电子秤商品状态为停用,请重新输入！");
				br.Success = false;
				Log.Info(val + "电子秤商品停用或删除！");
				return br;
			}
			#endregion
			sp = EntityUtil.Mapper<Tb_Shopsp_Query, Tb_Shopsp>(item);
			if (item.flag_czfs == 2)
			{
				li_digit = barcode_sl_digit;
			}
			// The price comes from the product's dj_ls, not from the barcode.
			ld_dj = item.dj_ls;

			decimal.TryParse(val.Substring(7, 5).Insert(5 - li_digit, "."), out ld_zl);
			// Here the doubling runs before the positive check, which does not change its outcome
			// because doubling keeps the sign.
			if (unit_type == "1")
			{
				if (sp.flag_czfs == 1)
				{
					ld_zl = ld_zl * 2;
				}
			}
			if (ld_zl <= 0)
			{
				br.Message.Add("称重重量不能小于等于零");
				br.Success = false;
				Log.Info(val + " 称重重量不能小于等于零");
				return br;
			}
			sp.dzc_type = "zl";
			sp.sl = ld_zl;
			sp.je = ld_je;
			sp.dj = ld_dj;
			br.Data = sp;
			br.Success = true;
			return br;
		}
		/// <summary>
		/// 更新惠员价金额
		/// </summary>
		public void of_updateprice(Tb_Shopsp_Query sp, decimal ad_dj_hy, ref decimal ad_sl, ref decimal ad_dj, ref decimal ad_je)
		{
			new BaseResult().Success = true;
			// The test matches of_updatepfprice, but restoring only resets ad_dj to sp.dj_ls and
			// leaves ad_je as it was; a new price recomputes ad_je = ad_sl × ad_dj.
			if (ad_dj_hy == 0 || ad_dj_hy == sp.dj)
			{
				ad_dj = sp.dj_ls;
			}
			else
			{
				ad_dj = ad_dj_hy;
				ad_je = ad_sl * ad_dj;
			}
		}

		/// <summary>
		/// 更新批发价金额
		/// </summary>
		public void of_updatepfprice(Tb_Shopsp_Query sp, decimal ad_dj_hy, ref decimal ad_sl, ref decimal ad_dj, ref decimal ad_je)
		{
			var br = new BaseResult();
			br.Success = true;
			// A zero or unchanged ad_dj_hy restores both the list price and the product's stored
			// je; any other value sets the price and recomputes the amount from ad_sl.
			if (ad_dj_hy == 0 || ad_dj_hy == sp.dj)
			{
				ad_dj = sp.dj_ls;
				ad_je = sp.je;
			}
			else
			{
				ad_dj = ad_dj_hy;
				ad_je = ad_sl * ad_dj;
			}
		}

		/// <summary>
		/// 取消见量惠员价
		/// </summary>
		/// <param name="row"></param>
		public void of_cancelhy(int row)
		{
		}
	}
	/// <summary>
	/// 重量单价码解析
	/// </summary>
	public class Line_Handle_dzc_zl_djBLL : Line_Handle_dzcBLL
	{
		public override bool of_isdzcsp(string val)
		{
			#region 非电子秤商品
			if (!base.of_isdzcsp(val))
			{
				return false;
			}
			// The 18-character test is the same as in the other two-field decoders.
			if (val.Length != 18)
			{
				return false;
			}
			#endregion
			return true;
		}

		public override BaseResult of_analyz(string val)
		{
			BaseResult br = new BaseResult { Success = true };
			Log.Info("分析18位重量单价码:" + val);
			int li_digit = barcode_zl_digit;
			decimal ld_zl, ld_sl, ld_dj, ld_je, ld_ls;
			Tb_Shopsp_Query sp = new Tb_Shopsp_Query();
			string sp_code = val.Substring(2, 5);
			var list = new Tb_ShopspBLL().GetList1(sp_code);
			if (list == null || list.Count() == 0)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品不存在！");
				return br;
			}
			var item = new Tb_Shopsp();
			if (list.Count() == 1)
			{
				item = list[0];
			}
			else if (list.Count() > 1)
			{
				item = list.FirstOrDefault(a => a.flag_state != 2 && a.flag_delete == 0 && a.flag_state == 1 && a.flag_czfs != 0);
				if (item == null)
				{
					item = list[0];
				}
			}
			if (item == null)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品不存在！");
				return br;
			}
			#region 商品状态判断
			if (item.flag_delete != 0 || item.flag_state == 9)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品停用或删除！");
				return br;
			}
			if (item.flag_state == 2)
			{
				br.Message.Add(val + "电子秤商品状态为停用,请重新输入！");
				br.Success = false;
				Log.Info(val + "电子秤商品停用或删除！");
				return br;
			}
			#endregion
			if (item.flag_czfs == 2)
			{
				li_digit = barcode_sl_digit;
			}

			// The quantity comes first and the price second, the reverse of the dj_zl decoder; the
			// quantity's decimal count follows the flag_czfs choice above.
			decimal.TryParse(val.Substring(7, 5).Insert(5 - li_digit, "."), out ld_zl);
			decimal.TryParse(val.Substring(12, 5).Insert(5 - barcode_dj_digit, "."), out ld_dj);
			if (ld_zl <= 0)
			{
				br.Message.Add("称重重量不能小于等于零");
				br.Success = false;
				Log.Info(val + "称重重量不能小于等于零");
				return br;
			}
			if (ld_dj <= 0)
			{
				br.Message.Add("称重单价不能小于等于零");
				br.Success = false;
				Log.Info(val + "称重单价不能小于等于零");
				return br;
			}
			sp = EntityUtil.Mapper<Tb_Shopsp_Query, Tb_Shopsp>(item);
			if (unit_type == "1")
			{
				if (sp.flag_czfs == 1)
				{
					ld_zl = ld_zl * 2;
				}
			}
			// The amount uses ld_zl after any doubling, e.g. 1.200 × 8.50 = 10.20.
			ld_je = ld_zl * ld_dj;
			sp.dj_hy = ld_dj;
			sp.dzc_type = "zl_dj";
			sp.sl = ld_zl;
			sp.je = ld_je;
			sp.dj = ld_dj;
			br.Data = sp;
			br.Success = true;
			return br;
		}
	}

	/// <summary>
	/// 重量金额码解析
	/// </summary>
	public class Line_Handle_dzc_zl_jeBLL : Line_Handle_dzcBLL
	{
		public override bool of_isdzcsp(string val)
		{
			#region 非电子秤商品
			if (!base.of_isdzcsp(val))
			{
				return false;
			}
			// The 18-character test is the same as in the other two-field decoders.
			if (val.Length != 18)
			{
				return false;
			}
			#endregion
			return true;
		}

		public override BaseResult of_analyz(string val)
		{
			BaseResult br = new BaseResult { Success = true };
			Log.Info("分析18位重量金额码:" + val);
			int li_digit = barcode_zl_digit;
			decimal ld_zl, ld_sl, ld_dj, ld_je, ld_ls;
			Tb_Shopsp_Query sp = new Tb_Shopsp_Query();
			string sp_code = val.Substring(2, 5);
			var list = new Tb_ShopspBLL().GetList1(sp_code);
			if (list == null || list.Count() == 0)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品不存在！");
				return br;
			}
			var item = new Tb_Shopsp();
			if (list.Count() == 1)
			{
				item = list[0];
			}
			else if (list.Count() > 1)
			{
				item = list.FirstOrDefault(a => a.flag_state != 2 && a.flag_delete == 0 && a.flag_state == 1 && a.flag_czfs != 0);
				if (item == null)
				{
					item = list[0];
				}
			}
			#region 商品状态判断
			if (item.flag_delete != 0 || item.flag_state == 9)
			{
				br.Message.Add(val + "电子秤商品不存在！");
				br.Success = false;
				Log.Info(val + "电子秤商品停用或删除！");
				return br;
			}
			if (item.flag_state == 2)
			{
				br.Message.Add(val + "电子秤商品状态为停用,请重新输入！");
				br.Success = false;
				Log.Info(val + "电子秤商品停用或删除！");
				return br;
			}
			#endregion
			if (item.flag_czfs == 2)
			{
				li_digit = barcode_sl_digit;
			}

			// The quantity comes first and the amount second, the reverse of the je_zl layout.
			decimal.TryParse(val.Substring(7, 5).Insert(5 - li_digit, "."), out ld_zl);
			decimal.TryParse(val.Substring(12, 5).Insert(5 - barcode_je_digit, "."), out ld_je);
			if (ld_zl <= 0)
			{
				br.Message.Add("称重重量不能小于等于零");
				br.Success = false;
				Log.Info(val + "称重重量不能小于等于零");
				return br;
			}
			if (ld_je <= 0)
			{
				br.Message.Add("称重金额不能小于等于零");
				Log.Info(val + "称重金额不能小于等于零");
				br.Success = false;
				return br;
			}
			sp = EntityUtil.Mapper<Tb_Shopsp_Query, Tb_Shopsp>(item);
			if (unit_type == "1")
			{
				if (sp.flag_czfs == 1)
				{
					ld_zl = ld_zl * 2;
				}
			}

			// With unit_type "1" and flag_czfs 1, a scanned 0.500 becomes 1.000, so je 9.00 gives
			// dj 9.00 rather than 18.00.
			ld_dj = ld_je / ld_zl;
			sp.dj_hy = ld_dj;
			sp.dzc_type = "zl_je";
			sp.sl = ld_zl;
			sp.je = ld_je;
			sp.dj = ld_dj;
			br.Data = sp;
			br.Success = true;
			return br;
		}
	}
}
