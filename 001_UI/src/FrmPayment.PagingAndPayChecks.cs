/*
 * Pages the form's line list back and forth and classifies payment records. Paging stops at the
 * first and last page, then redraws through FillBody with one page-sized slice of _lines. The
 * record checks find the record's id_pay in _allpays and test its flag_nojf or flag_type.
 */
using BLL;
using Model;
using System;
using System.Linq;
using System.Windows.Forms;

namespace UI
{
	public partial class FrmPayment : FormBase
	{
		private bool IsPayKeyMatch(Tb_Pay a)
		{
			return a.flag_type == _pay_key;
		}

		private void PrevPage_Click(object o, EventArgs e1)
		{
			Utility.VoiceUtil.Send(false);
			if (_bodyindex >= 1)
			{
				_bodyindex--;
				FillBody(flpLine, _lines, _lines.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList<Line>());
			}
		}

		private void NextPage_Click(object o, EventArgs e1)
		{
			Utility.VoiceUtil.Send(false);
			// Ceiling division gives the page count: 25 lines at 10 per page gives (25+9)/10 = 3
			// pages, so the last index is 2.
			int num = (_lines.Count + _bodysize - 1) / _bodysize;
			if (_bodyindex != num - 1)
			{
				_bodyindex++;
				FillBody(flpLine, _lines, _lines.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList<Line>());
			}
		}

		private bool IsNoPointsPay(Td_Pos_Sk a)
		{
			// A record whose id_pay matches no loaded type returns false here and in IsPointsPay,
			// so it counts as neither.
			return _allpays.Any((Tb_Pay t) => t.id.Equals(a.id_pay) && t.flag_nojf == 1);
		}

		private bool IsCardPay(Td_Pos_Sk a)
		{
			return _allpays.Any((Tb_Pay t) => t.id.Equals(a.id_pay) && t.flag_type == 7);
		}

		private bool IsPointsPay(Td_Pos_Sk a)
		{
			return _allpays.Any((Tb_Pay t) => t.id.Equals(a.id_pay) && t.flag_nojf == 0);
		}

		private bool IsCurrentPay(Td_Pos_Sk t)
		{
			return t.id_pay == _pay.id;
		}

		private bool IsCurrentPayEntry(Td_Pos_Sk t)
		{
			return t.id_pay == _pay.id;
		}

		private bool IsNoPointsPayEntry(Td_Pos_Sk a)
		{
			return _allpays.Any((Tb_Pay t) => t.id.Equals(a.id_pay) && t.flag_nojf == 1);
		}

		private bool IsPointsPayEntry(Td_Pos_Sk a)
		{
			return _allpays.Any((Tb_Pay t) => t.id.Equals(a.id_pay) && t.flag_nojf == 0);
		}

		private bool IsCurrentPayRecord(Td_Pos_Sk t)
		{
			return t.id_pay == _pay.id;
		}

		private void SetCardPassword(string str)
		{
			// The password is kept only while the form has a live handle and is not disposed, so
			// calls arriving after close are dropped.
			if (IsHandleCreated)
			{
				if (!IsDisposed)
				{
					_pay_pwd_czk = str;
				}
			}
		}

		private bool IsPayKeyTypeMatch(Tb_Pay a)
		{
			return a.flag_type == _pay_key;
		}
	}
}
