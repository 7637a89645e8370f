/*
 * Shows a paged list of stored order headers, filtered by a date tab, and, for the selected
 * header, a paged grid of its detail lines, from which the user can delete, print, check out or
 * take back an order. BuildHead and BuildBody create a fixed pool of row controls once, sized from
 * the container heights; FillHead and FillBody then reuse those rows by showing, hiding and
 * rewriting them for the current page. The selected header is held in _head and its lines in
 * _body; FillHead, Head_MouseClick and the keyboard handler replace both together, and the print,
 * checkout and take-back actions read them. Before checkout or take-back, checkpay runs on a
 * worker thread to see whether a matching POS bill was already paid; if so, ordersave generates
 * and prints that bill and removes the stored order instead.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;

namespace UI
{
	public class FrmOrderGd : FormBase
	{
		/// <summary>
		/// Signature of TransfEvent, which btnGet_Click raises to hand the rebuilt lines, member
		/// and user, plus the header's flag_type, bz, id, dh and paihao values, to a subscriber.
		/// </summary>
		public delegate void TransfDelegate(List<Line> lines, Member member, Tb_User user, int flag_type, string bz, string id, string dh, string paihao);

		private string datetime = string.Empty;

		/// <summary>
		/// Header currently selected, or null when the shown page is empty. FillHead sets it to the
		/// first row of the page and Head_MouseClick sets it to the clicked row; payment, take-back
		/// and print read it.
		/// </summary>
		private Td_Ls_Gd_1 _head;

		public int _headtotal;

		/// <summary>
		/// Zero-based page number in headList; page n covers items n*_headsize up to
		/// n*_headsize+_headsize-1.
		/// </summary>
		public int _headindex;

		/// <summary>
		/// Rows per header page, fixed by BuildHead as the container height divided by 75; the
		/// designer height of 505 gives 6.
		/// </summary>
		public int _headsize;

		public int _bodytotal;

		/// <summary>
		/// Zero-based page number within _body for the detail grid.
		/// </summary>
		public int _bodyindex;

		/// <summary>
		/// Data rows per detail page, fixed by BuildBody; the designer height of 572 gives 572/55 -
		/// 2 = 8.
		/// </summary>
		public int _bodysize;

		/// <summary>
		/// Every header in the chosen date range, newest rq first; the paging handlers slice pages
		/// out of it.
		/// </summary>
		private List<Td_Ls_Gd_1> headList = new List<Td_Ls_Gd_1>();

		/// <summary>
		/// Detail lines of _head, reloaded whenever the selection changes; FillBody also overwrites
		/// it with whatever list it is given.
		/// </summary>
		private List<Td_Ls_Gd_2> _body = new List<Td_Ls_Gd_2>();

		private GrantBLL grantBLL = new GrantBLL();

		/// <summary>
		/// Row panel of the current selection; KeyDown_UpOrDown reads its content_N AccessibleName
		/// to find the neighbouring row.
		/// </summary>
		private Panel _select_panel;

		/// <summary>
		/// Start of the range BindData filters on, initially today; DateTab_Click replaces it with
		/// a string that Convert.ToDateTime parses.
		/// </summary>
		private string datebegin = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";

		/// <summary>
		/// End of the range, inclusive to the last second of the day.
		/// </summary>
		private string dateend = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";

		private IContainer components;

		private Label lblTitle;

		private Label btnExit;

		private Label label1;

		private Label label2;

		private Panel panel1;

		private FlowLayoutPanel head;

		private Panel panel3;

		private XLabel btnPayment;

		private Label headPrevious;

		private Label headNext;

		private FlowLayoutPanel body;

		private XPanel page;

		private Label pageline;

		private Label bodyNext;

		private Label bodyPrevious;

		private XLabel btnGet;

		private Label History;

		private Label Yesterday;

		private Label Today;

		private XPanel xPanel1;

		private Panel panel2;

		private XPanel xPanel2;

		private XLabel btn_print;

		/// <summary>
		/// Raised only by btnGet_Click, just before the stored order is deleted.
		/// </summary>
		public event TransfDelegate TransfEvent;

		public FrmOrderGd()
		{
			InitializeComponent();
			datetime = DateTime.Now.ToString("yyyy-MM-dd");
			// The row pool has to exist before any paging handler runs, because the handlers only
			// refill existing rows.
			BuildHead(head);
			headPrevious.Click += delegate
			{
				// Page 0 is the lower bound, so Previous does nothing there.
				if (_headindex >= 1)
				{
					_headindex--;
					// Passing the slice as filterlist makes FillHead show exactly this page, while
					// the full list still decides the button images.
					FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
				}
			};
			headNext.Click += delegate
			{
				// Ceiling division gives the page count: 13 headers at 6 per page give (13+5)/6 =
				// 3 pages, so Next stops at index 2.
				int num = (headList.Count + _headsize - 1) / _headsize;
				if (_headindex != num - 1)
				{
					_headindex++;
					FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
				}
			};
			BuildBody(body);
			bodyPrevious.Click += delegate
			{
				if (_bodyindex >= 1)
				{
					_bodyindex--;
					// Going back one page resets the rows to that slice; the footer total is
					// unaffected because it is summed from _body.
					FillBody(body, _body, _body.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
				}
			};
			bodyNext.Click += delegate
			{
				// Same ceiling division for lines: 20 lines at 8 per page give (20+7)/8 = 3 pages.
				int num = (_body.Count + _bodysize - 1) / _bodysize;
				if (_bodyindex != num - 1)
				{
					_bodyindex++;
					FillBody(body, _body, _body.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
				}
			};
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The first query runs on load with the initial today range.
		/// </summary>
		private void FrmPreorder_Load(object sender, EventArgs e)
		{
			BindData();
		}

		/// <summary>
		/// Reloads headList from the store, keeps only headers whose rq lies within
		/// datebegin..dateend inclusive, goes back to page 0 and redraws. The caption count comes
		/// from GetCount and not from the filtered list, so it can differ from the rows shown.
		/// </summary>
		private void BindData()
		{
			Td_Ls_Gd_1BLL td_Ls_Gd_1BLL = new Td_Ls_Gd_1BLL();
			int count = td_Ls_Gd_1BLL.GetCount();
			// The query gets an empty Hashtable; all date filtering happens in memory below.
			Hashtable hashtable = new Hashtable();
			headList = (from t in td_Ls_Gd_1BLL.GetList(hashtable)
				orderby t.rq descending
				select t).ToList();
			// Skipped only when datebegin is empty; every date tab sets a non-empty start.
			if (datebegin != "")
			{
				headList = (from a in headList
					where Convert.ToDateTime(a.rq) >= Convert.ToDateTime(datebegin) && Convert.ToDateTime(a.rq) <= Convert.ToDateTime(dateend)
					select a).ToList();
			}
			// The reloaded list is shown from its first page.
			_headindex = 0;
			FillHead(head, headList);
			// The caption shows the localized list title followed by the count in full-width
			// brackets.
			label1.Text = string.Format("{0} （{1}）", LangUtil.GetLanguageText("挂单列表"), count);
		}

		/// <summary>
		/// Creates _headsize identical row panels once. A second call returns early because the
		/// container already has children, so a later height change adds no rows.
		/// </summary>
		public void BuildHead(FlowLayoutPanel container)
		{
			if (container.Controls.Count > 0)
			{
				return;
			}
			container.Controls.Clear();
			// Each row is 75 pixels high, so integer division gives how many whole rows fit.
			_headsize = container.Height / 75;
			for (int i = 1; i <= _headsize; i++)
			{
				// Name content lets FillHead and Head_MouseClick find every row to clear the
				// highlight; AccessibleName content_1..content_N numbers rows from 1 for
				// KeyDown_UpOrDown.
				Panel panel = new Panel
				{
					Name = "content",
					BackColor = Color.Transparent,
					Margin = new Padding(0),
					Location = new Point(0, 1),
					Size = new Size(container.Width, 75),
					AccessibleName = "content_" + i
				};
				container.Controls.Add(panel);
				// FillHead finds these labels by Name (rq_create, rq, hy, je, del), so the names
				// here must match its lookups.
				Label rqCreateLabel = new Label
				{
					AccessibleName = "nolang",
					Name = "rq_create",
					Font = new Font(PublicUtil.DefaultFontName, 12f, FontStyle.Regular, GraphicsUnit.Pixel),
					ForeColor = Color.FromArgb(27, 27, 27),
					Location = new Point(10, 5),
					Size = new Size(200, 21),
					TextAlign = ContentAlignment.BottomLeft
				};
				panel.Controls.Add(rqCreateLabel);
				Label rqLabel = new Label
				{
					AccessibleName = "nolang",
					Name = "rq",
					Font = new Font(PublicUtil.DefaultFontName, 12f, FontStyle.Regular, GraphicsUnit.Pixel),
					ForeColor = Color.FromArgb(27, 27, 27),
					Location = new Point(10, 30),
					Size = new Size(200, 21),
					TextAlign = ContentAlignment.BottomLeft
				};
				panel.Controls.Add(rqLabel);
				Label hyLabel = new Label
				{
					Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
					Name = "hy",
					Size = new Size(200, 21),
					Image = Properties.Resources.icon_hy_gd,
					ImageAlign = ContentAlignment.MiddleLeft,
					Location = new Point(10, 55),
					AutoEllipsis = true
				};
				panel.Controls.Add(hyLabel);
				// The amount label is 100 pixels wide and ends 35 pixels from the right edge,
				// leaving room for the 30-pixel delete icon; it is centred vertically at (75-21)/2
				// = 27.
				Label jeLabel = new Label
				{
					Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
					Name = "je",
					Size = new Size(100, 21),
					Location = new Point(panel.Width - 35 - 100, (panel.Height - 21) / 2),
					TextAlign = ContentAlignment.MiddleRight
				};
				panel.Controls.Add(jeLabel);
				Label delLabel = new Label
				{
					Name = "del",
					Size = new Size(30, 30),
					Image = Properties.Resources.ljt,
					Location = new Point(panel.Width - 35, (panel.Height - 30) / 2)
				};
				panel.Controls.Add(delLabel);
				// A click on the row or on its text labels selects it; the delete icon goes to
				// btnDelete_Click instead, which reads the order from the icon's own Tag.
				rqLabel.MouseDown += Head_MouseClick;
				jeLabel.MouseDown += Head_MouseClick;
				hyLabel.MouseDown += Head_MouseClick;
				rqCreateLabel.MouseDown += Head_MouseClick;
				rqLabel.MouseDown += Head_MouseClick;
				panel.MouseDown += Head_MouseClick;
				delLabel.MouseDown += btnDelete_Click;
			}
		}

		/// <summary>
		/// Sets the paging buttons from the full list, then fills one page of rows, using
		/// filterlist if given or else the page cut from list, and hides unused rows. The first
		/// shown row becomes the selection and its lines are loaded into the detail grid, so every
		/// refill also resets the detail view.
		/// </summary>
		public void FillHead(FlowLayoutPanel container, List<Td_Ls_Gd_1> list, List<Td_Ls_Gd_1> filterlist = null)
		{
			// The pager is hidden when there are fewer headers than one page; exactly _headsize
			// headers still shows it.
			if (_headsize > list.Count())
			{
				xPanel1.Visible = false;
			}
			else
			{
				xPanel1.Visible = true;
				if (_headindex <= 0)
				{
					headPrevious.Image = Properties.Resources.btn_gray_up;
				}
				else
				{
					headPrevious.Image = Properties.Resources.btn_green_up;
				}
				// Next turns green only if another page exists: on page 1 with 13 headers at 6 per
				// page, (1+1)*6 = 12 < 13.
				if ((_headindex + 1) * _headsize < list.Count)
				{
					headNext.Image = Properties.Resources.btn_green_down;
				}
				else
				{
					headNext.Image = Properties.Resources.btn_gray_down;
				}
			}
			List<Td_Ls_Gd_1> rows = list ?? new List<Td_Ls_Gd_1>();
			// When filterlist is given, it replaces list as the rows to show.
			if (filterlist != null)
			{
				rows = filterlist;
			}
			// Only a list longer than one page is sliced here; a pre-sliced filterlist holds at
			// most _headsize rows and passes through unchanged.
			if (rows.Count > _headsize)
			{
				rows = rows.Skip(_headindex * _headsize).Take(_headsize).ToList();
			}
			// An empty page clears the selection and blanks the detail grid, so the action buttons
			// see _head as null and return early.
			if (rows.Count == 0)
			{
				_head = null;
				FillBody(body, new List<Td_Ls_Gd_2>(), null);
			}
			for (int i = 0; i < container.Controls.Count; i++)
			{
				Td_Ls_Gd_1 order = null;
				if (rows.Count > i)
				{
					order = rows[i];
				}
				Control row = container.Controls[i];
				if (order == null)
				{
					row.Visible = false;
					continue;
				}
				// Tag carries the order so the click handlers can recover it from the row.
				row.Tag = order;
				row.Visible = true;
				Control rqLabel = row.Controls.Find("rq", searchAllChildren: true).FirstOrDefault();
				Control rqCreateLabel = row.Controls.Find("rq_create", searchAllChildren: true).FirstOrDefault();
				Control hyLabel = row.Controls.Find("hy", searchAllChildren: true).FirstOrDefault();
				Control jeLabel = row.Controls.Find("je", searchAllChildren: true).FirstOrDefault();
				Control delLabel = row.Controls.Find("del", searchAllChildren: true).FirstOrDefault();
				if (rqCreateLabel != null)
				{
					rqCreateLabel.Text = Convert.ToDateTime(order.rq_create).ToString("yyyy-MM-dd HH:mm:ss") + LangUtil.GetLanguageText(" 创建");
				}
				// The modified time is shown only when rq differs from rq_create.
				if (order.rq_create != order.rq)
				{
					if (rqLabel != null)
					{
						rqLabel.Text = Convert.ToDateTime(order.rq).ToString("yyyy-MM-dd HH:mm:ss") + LangUtil.GetLanguageText(" 修改");
					}
					rqLabel.Visible = true;
				}
				else
				{
					rqLabel.Visible = false;
				}
				if (jeLabel != null)
				{
					// je_ys is rounded with _je_digit and prefixed with the currency symbol held
					// by ParamController.
					jeLabel.Text = string.Format("{0}{1}", ParamController._money_symbol, order.je_ys.Digit(_je_digit));
				}
				// The member is looked up once per visible row; the label is hidden when the order
				// has no id_hy.
				MemberBLL memberBLL = new MemberBLL();
				Baseinfo baseinfo = memberBLL.GetItem(order.id_hy);
				if (hyLabel != null && baseinfo != null)
				{
					hyLabel.Text = "    " + baseinfo?.name;
				}
				hyLabel.Visible = !string.IsNullOrEmpty(order.id_hy);
				// The first row of each page becomes the selection: the highlight colour is
				// cleared from all rows, this row is highlighted, and its lines are loaded from
				// the store starting at body page 0.
				if (i == 0)
				{
					_head = order;
					Control selected = container.Controls.Find("content", searchAllChildren: true).FirstOrDefault((Control t) => t.BackColor == Color.FromArgb(222, 236, 250));
					if (selected != null)
					{
						selected.BackColor = Color.White;
					}
					row.BackColor = Color.FromArgb(222, 236, 250);
					Td_Ls_Gd_2BLL td_Ls_Gd_2BLL = new Td_Ls_Gd_2BLL();
					_bodyindex = 0;
					_body = td_Ls_Gd_2BLL.GetList(order.id);
					FillBody(body, _body);
					_select_panel = row as Panel;
				}
				// The delete icon carries the same order, because btnDelete_Click reads only the
				// sender's Tag.
				delLabel.Tag = order;
			}
		}

		/// <summary>
		/// Finds the clicked row panel, either the sender itself or a label's parent, moves the
		/// highlight to it, and makes the order in its Tag the selection, with its lines loaded
		/// from body page 0. KeyDown_UpOrDown calls this directly with a panel and null event args.
		/// </summary>
		private void Head_MouseClick(object sender, MouseEventArgs e)
		{
			Panel panel = null;
			Panel clickedPanel;
			Control control;
			if ((clickedPanel = sender as Panel) != null)
			{
				panel = clickedPanel;
			}
			else if ((control = sender as Control) != null)
			{
				Panel parentPanel;
				if ((parentPanel = control.Parent as Panel) != null)
				{
					panel = parentPanel;
				}
			}
			// The highlight is found only by the BackColor 222,236,250, so at most one row may
			// carry that colour at a time.
			Control selected = panel.Parent.Controls.Find("content", searchAllChildren: true).FirstOrDefault((Control t) => t.BackColor == Color.FromArgb(222, 236, 250));
			if (selected != null)
			{
				selected.BackColor = Color.White;
			}
			panel.BackColor = Color.FromArgb(222, 236, 250);
			// A row without an order in its Tag is highlighted but leaves the selection and detail
			// grid as they were.
			if (panel.Tag is Td_Ls_Gd_1 order)
			{
				_head = order;
				_bodyindex = 0;
				Td_Ls_Gd_2BLL td_Ls_Gd_2BLL = new Td_Ls_Gd_2BLL();
				_body = td_Ls_Gd_2BLL.GetList(order.id);
				FillBody(body, _body);
				_select_panel = panel;
			}
		}

		/// <summary>
		/// Builds the detail grid once as a header strip, _bodysize row strips and a footer strip,
		/// in that order, so FillBody addresses the data rows as Controls[1] to Controls[Count-2].
		/// </summary>
		public void BuildBody(FlowLayoutPanel body)
		{
			if (body.Controls.Count > 0)
			{
				return;
			}
			body.Controls.Clear();
			int panelHeight = 56;
			int cellHeight = 55;
			int width = body.Width;
			// Two of the 55-pixel slots go to the header and footer: 572/55 = 10, minus 2 gives 8
			// data rows.
			_bodysize = body.Height / cellHeight - 2;
			// Column widths are fractions of the grid width (1/2, 1/10, 1/5, 1/5). The val strings
			// become label Names that FillBody looks up, and body03 holds je.
			var columns = new[]
			{
				new { key = LangUtil.GetLanguageText("商品"), val = "body01", width = width / 2 },
				new { key = LangUtil.GetLanguageText("数量"), val = "body02", width = width / 10 },
				new { key = LangUtil.GetLanguageText("单价"), val = "body04", width = width / 5 },
				new { key = LangUtil.GetLanguageText("小计"), val = "body03", width = width / 5 }
			};
			FlowLayoutPanel headerPanel = new FlowLayoutPanel
			{
				BackColor = Color.FromArgb(228, 228, 228),
				Margin = new Padding(0),
				Location = new Point(0, 1),
				Size = new Size(width, panelHeight)
			};
			foreach (var column in columns)
			{
				Label headerLabel = new Label
				{
					Margin = new Padding(0, 0, 0, 1),
					BackColor = Color.White,
					Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
					ForeColor = Color.FromArgb(51, 51, 51),
					Height = cellHeight,
					Width = column.width,
					Text = column.key,
					TextAlign = ContentAlignment.MiddleCenter,
					AutoEllipsis = true
				};
				if (column.val == "body01")
				{
					headerLabel.TextAlign = ContentAlignment.MiddleLeft;
				}
				headerPanel.Controls.Add(headerLabel);
			}
			body.Controls.Add(headerPanel);
			for (int j = 1; j <= _bodysize; j++)
			{
				FlowLayoutPanel rowPanel = new FlowLayoutPanel
				{
					BackColor = Color.FromArgb(228, 228, 228),
					Margin = new Padding(0),
					Location = new Point(0, 1),
					Size = new Size(body.Width, panelHeight),
					Visible = false
				};
				// Each row strip holds four 28-pixel value labels followed by four 27-pixel labels
				// named with a bz suffix. Because the first four fill the width, the wrapping
				// panel places the second four underneath, sharing the 55-pixel strip.
				foreach (var column in columns)
				{
					Label cellLabel = new Label
					{
						AccessibleName = "nolang",
						Name = column.val,
						Margin = new Padding(0),
						BackColor = Color.White,
						Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
						ForeColor = Color.FromArgb(67, 67, 67),
						Height = 28,
						Width = column.width,
						Padding = new Padding(0),
						TextAlign = ContentAlignment.MiddleCenter,
						AutoEllipsis = true
					};
					if (column.val == "body01")
					{
						cellLabel.TextAlign = ContentAlignment.MiddleLeft;
					}
					rowPanel.Controls.Add(cellLabel);
				}
				foreach (var column in columns)
				{
					Label bzLabel = new Label
					{
						Name = column.val + "bz",
						Margin = new Padding(0, 0, 0, 1),
						BackColor = Color.White,
						Font = new Font(PublicUtil.DefaultFontName, 12f, FontStyle.Regular, GraphicsUnit.Pixel),
						ForeColor = Color.FromArgb(255, 102, 0),
						Padding = new Padding(0),
						Height = 27,
						Width = column.width,
						TextAlign = ContentAlignment.MiddleRight,
						AutoEllipsis = true
					};
					// Comparing by reference against the first element picks out the body01
					// column.
					if ((object)column == (object)columns.First())
					{
						bzLabel.TextAlign = ContentAlignment.MiddleLeft;
					}
					else if (column.val == "body03")
					{
						// The body03 secondary label is drawn with strikeout.
						bzLabel.Font = new Font(PublicUtil.DefaultFontName, 12f, FontStyle.Strikeout, GraphicsUnit.Pixel);
					}
					rowPanel.Controls.Add(bzLabel);
				}
				body.Controls.Add(rowPanel);
			}
			FlowLayoutPanel footerPanel = new FlowLayoutPanel
			{
				BackColor = Color.FromArgb(228, 228, 228),
				Margin = new Padding(0),
				Location = new Point(0, 1),
				Size = new Size(width, panelHeight)
			};
			foreach (var column in columns)
			{
				Label footerLabel = new Label
				{
					Margin = new Padding(0, 0, 0, 1),
					BackColor = Color.White,
					Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Bold, GraphicsUnit.Pixel),
					ForeColor = Color.FromArgb(94, 94, 94),
					Padding = new Padding(0, 10, 0, 10),
					Height = cellHeight,
					Width = column.width,
					Name = column.val + "footer",
					TextAlign = ContentAlignment.MiddleCenter,
					AutoEllipsis = true
				};
				if (column.val == "body01")
				{
					// Only the first footer cell gets fixed text; body03footer receives the total
					// from FillBody.
					footerLabel.Text = "合计";
					footerLabel.TextAlign = ContentAlignment.MiddleLeft;
				}
				footerPanel.Controls.Add(footerLabel);
			}
			body.Controls.Add(footerPanel);
		}

		/// <summary>
		/// Fills one page of detail lines into the prebuilt row strips and writes the footer total.
		/// _body is overwritten with list, so list must be the whole order and not a page, or the
		/// total and later actions would see only that page.
		/// </summary>
		public void FillBody(FlowLayoutPanel container, List<Td_Ls_Gd_2> list, List<Td_Ls_Gd_2> filterlist = null)
		{
			// The pager is hidden when there are fewer lines than one page, as in FillHead.
			if (_bodysize > list.Count())
			{
				page.Visible = false;
			}
			else
			{
				page.Visible = true;
				if (_bodyindex <= 0)
				{
					bodyPrevious.Image = Properties.Resources.btn_gray_left;
				}
				else
				{
					bodyPrevious.Image = Properties.Resources.btn_green_left;
				}
				if ((_bodyindex + 1) * _bodysize < list.Count)
				{
					bodyNext.Image = Properties.Resources.btn_green_right;
				}
				else
				{
					bodyNext.Image = Properties.Resources.btn_gray_right;
				}
			}
			List<Td_Ls_Gd_2> rows = list ?? new List<Td_Ls_Gd_2>();
			_body = list;
			// Lines with negative sl are not displayed, but they still count toward the footer
			// total, because that total sums _body.
			rows = (from t in rows
				where t.sl >= 0m
				select t).ToList();
			if (filterlist != null)
			{
				rows = filterlist;
			}
			// Count-2 skips the header and footer strips; data row i sits at Controls[i+1].
			for (int i = 0; i < container.Controls.Count - 2; i++)
			{
				Td_Ls_Gd_2 detail = null;
				if (rows.Count > i)
				{
					detail = rows[i];
				}
				Control row = container.Controls[i + 1];
				if (detail == null)
				{
					row.Visible = false;
					continue;
				}
				row.Visible = true;
				Control body01 = row.Controls.Find("body01", searchAllChildren: true).FirstOrDefault();
				Control body02 = row.Controls.Find("body02", searchAllChildren: true).FirstOrDefault();
				Control body03 = row.Controls.Find("body03", searchAllChildren: true).FirstOrDefault();
				Control body04 = row.Controls.Find("body04", searchAllChildren: true).FirstOrDefault();
				Control body01bz = row.Controls.Find("body01bz", searchAllChildren: true).FirstOrDefault();
				Control body02bz = row.Controls.Find("body02bz", searchAllChildren: true).FirstOrDefault();
				Control body03bz = row.Controls.Find("body03bz", searchAllChildren: true).FirstOrDefault();
				Control body04bz = row.Controls.Find("body04bz", searchAllChildren: true).FirstOrDefault();
				if (body01 != null)
				{
					// Shows xh and mc joined by a dot, e.g. xh 3 gives "3." followed by the name.
					body01.Text = detail.xh + "." + detail.mc;
				}
				if (body02 != null)
				{
					body02.Text = detail.sl.Digit(_sl_digit).ToString();
				}
				if (body03 != null)
				{
					body03.Text = ParamController._money_symbol + detail.je.Digit(_je_digit);
				}
				if (body04 != null)
				{
					body04.Text = detail.dj.Digit(_dj_digit).ToString();
				}
				// Whether the four bz labels show depends on whether body01bz has text. When it
				// does, the value labels shrink to 27 pixels to share the strip; otherwise they
				// fill the full 55.
				if (body01bz != null)
				{
					body01bz.Visible = body02bz.Visible = body03bz.Visible = (body04bz.Visible = !string.IsNullOrEmpty(body01bz.Text));
					body03.Height = (body04.Height = (body02.Height = (body01.Height = (string.IsNullOrEmpty(body01bz.Text) ? 55 : 27))));
				}
			}
			Control footer = container.Controls.Find("body03footer", searchAllChildren: true).FirstOrDefault();
			if (footer != null)
			{
				// The footer sums je_ys over all of _body, not just the visible page.
				footer.Text = ParamController._money_symbol + _body.Sum((Td_Ls_Gd_2 t) => t.je_ys).Digit(_je_digit);
			}
			container.Tag = list;
		}

		/// <summary>
		/// Checks permission and asks for confirmation, then deletes the order taken from the
		/// clicked icon's Tag, writes a special-log entry summarising its lines, and reloads the
		/// list.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			BaseResult baseResult = grantBLL.IsGrant(BmFunction.挂单);
			// A denial that allows elevation opens FrmGrant and continues only on OK; any other
			// denial shows the first message and stops.
			if (!baseResult.Success && baseResult.Level == ErrorLevel.禁止并提示升权)
			{
				using (FrmGrant frmGrant = new FrmGrant(BmFunction.挂单))
				{
					if (frmGrant.ShowDialog(this) != DialogResult.OK)
					{
						return;
					}
				}
			}
			else if (!baseResult.Success)
			{
				new Messages(baseResult.Message.FirstOrDefault(), single_button: true).ShowDialog();
				return;
			}
			Td_Ls_Gd_1 order = (sender as Control).Tag as Td_Ls_Gd_1;
			if (order != null)
			{
				using (Messages messages = new Messages("删除挂单后不能找回，确定要删除吗？", false, false, "确定", "取消", 5))
				{
					if (messages.ShowDialog(this) == DialogResult.OK)
					{
						Td_Ls_Gd_2BLL td_Ls_Gd_2BLL = new Td_Ls_Gd_2BLL();
						List<Td_Ls_Gd_2> details = td_Ls_Gd_2BLL.GetList(order.id);
						// Lines are copied from the details and matched back by id, so each can
						// take flag_czfs from its product record.
						List<Line> lines = EntityUtil.Mapper<Line, Td_Ls_Gd_2>(details);
						foreach (Td_Ls_Gd_2 item in details)
						{
							Line line = lines.FirstOrDefault((Line t) => t.id == item.id);
							Tb_Shopsp shopsp = new Tb_ShopspBLL().GetItem(new { id = item.id_shopsp });
							if (shopsp != null)
							{
								line.flag_czfs = shopsp.flag_czfs;
							}
						}
						// The piece count adds 1 for a line with non-zero flag_czfs and |sl|
						// otherwise; e.g. lines with sl 2 and -1 at flag 0 plus one flagged line
						// give 2+1+1 = 4.
						string memo = string.Format("总件数:{0},总数量:{1},金额:{2}", lines.Sum((Line t) => (t.flag_czfs != 0) ? 1m : Math.Abs(t.sl)).ToString("0.####"), lines.Sum((Line a) => a.sl).Digit(_sl_digit), lines.Sum((Line a) => a.je_ys).Digit(_je_digit));
						Td_Ls_Gd_1BLL td_Ls_Gd_1BLL = new Td_Ls_Gd_1BLL();
						td_Ls_Gd_1BLL.Delete(order);
						new Tb_SpecialLogBLL().Add(SpecialLogType.删除挂单, order.id, order.dh, lines.Sum((Line a) => a.je_ys), null, memo, "");
						// Reloading returns to page 0 and selects the new first row.
						BindData();
						Log.Info("删除挂单 单号:" + order.dh);
					}
				}
				return;
			}
			using (Messages messages2 = new Messages("请选择删除的单据", single_button: true))
			{
				messages2.ShowDialog();
			}
		}

		/// <summary>
		/// Checks out the selected order on this form. If checkpay finds it already paid and
		/// ordersave succeeds, nothing else happens; otherwise the lines are rebuilt from product
		/// records, the member and user are looked up, and FrmPayment is shown. Only on OK is the
		/// stored order removed and a fresh bill id and number prepared.
		/// </summary>
		private async void btnPayment_Click(object sender, EventArgs e)
		{
			if (_head == null)
			{
				return;
			}
			// The mask covers the form while checkpay runs on a worker thread; it is disposed once
			// the await resumes on the UI thread.
			MaskPanel mask = new MaskPanel(this);
			bool paid = await Task.Run(() => checkpay(_head.id));
			mask.Dispose();
			// An order that is paid but fails in ordersave falls through to the normal checkout
			// below.
			if (paid && ordersave())
			{
				return;
			}
			if (_head != null && _body != null)
			{
				List<Line> _lines = EntityUtil.Mapper<Line, Td_Ls_Gd_2>(_body);
				foreach (Td_Ls_Gd_2 item in _body)
				{
					Line line = _lines.FirstOrDefault((Line t) => t.id == item.id);
					Tb_Shopsp shopsp = new Tb_ShopspBLL().GetItem(new { id = item.id_shopsp });
					line.mc = shopsp?.mc;
					line.id_spfl = shopsp?.id_spfl;
					line.id_shopsp = shopsp?.id;
					line.gg = shopsp?.gg;
					line.barcode = shopsp?.barcode;
					line.bm = shopsp?.bm;
					line.dj_ls = line.dj_ls;
					if (shopsp != null)
					{
						line.flag_nojf = shopsp.flag_nojf;
						line.flag_nozk = shopsp.flag_nozk;
						line.flag_czfs = shopsp.flag_czfs;
						line.dj_hy2 = shopsp.dj_hy2;
						line.dj_hy3 = shopsp.dj_hy3;
						line.id_kcsp = shopsp.id_kcsp;
						line.flag_type = shopsp.flag_type;
						line.dj_jh = shopsp.dj_jh;
						line.dj_pf = shopsp.dj_pf;
						line.zhl = shopsp.zhl;
						line.id_spfl = shopsp.id_spfl;
						line.color = shopsp?.color;
						line.size = shopsp?.size;
						line.tax_rate_out = shopsp.tax_rate_out;
					}
					// A line whose product is not found (id_shopsp still null after the lookup)
					// becomes a no-code item with ids of 0 and fixed name and gg text.
					if (line.id_shopsp == null)
					{
						line.id_sp = "0";
						line.id_shopsp = "0";
						line.mc = "无码商品";
						line.gg = "个";
						line.id_spfl = "";
					}
					// When json_str yields an object, its flags override the mapped values;
					// flag_zs becomes true only for the value 1.
					Td_Pos_2_Ext ext = JsonConvert.DeserializeObject<Td_Pos_2_Ext>(item?.json_str);
					if (ext != null)
					{
						line.flag_zs = ext.flag_zs == 1;
						line.flag_zk = ext.flag_zk;
						line.flag_dj = ext.flag_dj;
						line.dzc_type = ext.dzc_type;
						line.plucode = ext.plucode;
						line.zkm = ext.zkm;
						line.spcashinfo = ext.sp_cash_info;
					}
				}
				Member _member = null;
				Tb_User _user = new Tb_UserBLL().GetItem(new { id = _head.id_jbr });
				// The first delegate resolves the member from id_hy and returns a BaseResult; the
				// second receives that result and carries on with the checkout.
				this.DoWorkAsync((Func<BaseResult, BaseResult>)delegate (BaseResult br)
				{
					if (!string.IsNullOrEmpty(_head.id_hy))
					{
						MemberBLL memberBLL = new MemberBLL();
						Baseinfo baseinfo = memberBLL.GetItem(_head.id_hy);
						br = memberBLL.GetMemberByPhone("", baseinfo?.id);
					}
					return br;
				}, delegate (BaseResult br)
				{
					if (br.Success && br.Data is Member member)
					{
						_member = member;
					}
					// Payment is refused with a message when this check on the lines fails.
					BaseResult baseResult = new KcBLL().shopsp_no_fkc_xs_check(_lines);
					if (!baseResult.Success)
					{
						using (Messages messages = new Messages(baseResult.Message.FirstOrDefault()))
						{
							messages.ShowDialog(this);
						}
					}
					else
					{
						Hashtable hashtable = null;
						// Only when BaseBLL._ScanOrder is 1 are the header's flag_type and paihao
						// passed to FrmPayment.
						if (BaseBLL._ScanOrder == "1")
						{
							hashtable = new Hashtable
							{
								{
									"flag_type",
									_head.flag_type
								},
								{
									"paihao",
									_head.paihao
								}
							};
						}
						using (FrmPayment frmPayment = new FrmPayment(_lines, _member, _user, "", "", true, 1, null, null, true, BillController.id, BillController.dh, hashtable))
						{
							frmPayment.TransfEvent += delegate
							{
							};
							// On OK the stored order is deleted and the list reloaded, the current
							// bill number is handed to BuildBillDhNumber, and a new bill id and
							// number are generated before the main sales form's BeforeOrder runs.
							if (frmPayment.ShowDialog(this) == DialogResult.OK)
							{
								Log.Info("取单结账:" + _head.dh);
								new Td_Ls_Gd_1BLL().Delete(_head);
								BindData();
								new Td_Pos_1BLL().BuildBillDhNumber = BillController.dh;
								BillController.id = Guid.NewGuid().ToString();
								BillController.dh = new Td_Pos_1BLL().BuildBillDhNumber;
								MainController mainController = new MainController();
								FrmLs frmLs;
								FrmLsTable frmLsTable;
								if ((frmLs = mainController.FrmLs as FrmLs) != null)
								{
									frmLs.BeforeOrder();
								}
								else if ((frmLsTable = mainController.FrmLs as FrmLsTable) != null)
								{
									frmLsTable.BeforeOrder();
								}
							}
							else
							{
								// On any other result, the cx-related fields are reset on every
								// line whose id_billcx or id_billcx_zsz is not an empty string.
								List<Line> cxLines = _lines.Where((Line a) => a.id_billcx != "" || a.id_billcx_zsz != "").ToList();
								if (cxLines.Count > 0)
								{
									foreach (Line cxLine in cxLines)
									{
										cxLine.id_billcx = "";
										cxLine.id_billcx_zsz = "";
										cxLine.sl_cx = 0m;
										cxLine.rulename_cx = "";
										cxLine.rulename_cx_zsz = "";
										cxLine.cx_examine = "";
										cxLine.cx_style_name = "";
										cxLine.cx_zh_group = "";
										cxLine.preferential = "";
										cxLine.style = "";
										cxLine.sl_cx_zsz = 0m;
										cxLine.exec_zs_cx = false;
									}
								}
							}
						}
					}
				});
				return;
			}
			using (Messages selectMessages = new Messages("请选择单据", single_button: true))
			{
				selectMessages.ShowDialog();
			}
		}

		/// <summary>
		/// Takes the selected order back into sales. It runs the same paid check as checkout, then
		/// rebuilds the lines with flag_gd set, resolves member and user, and raises TransfEvent.
		/// After that it logs, deletes the stored order, saves its rq_create in
		/// Td_Ls_Gd_1BLL.gd_rq_create_temp and closes the form. Enter also triggers this.
		/// </summary>
		private async void btnGet_Click(object sender, EventArgs e)
		{
			Log.Info("取单开始");
			if (_head == null)
			{
				return;
			}
			MaskPanel mask = new MaskPanel(this);
			bool paid = await Task.Run(() => checkpay(_head.id));
			mask.Dispose();
			if (paid && ordersave())
			{
				return;
			}
			if (_head != null && _body != null)
			{
				List<Line> _lines = EntityUtil.Mapper<Line, Td_Ls_Gd_2>(_body);
				foreach (Td_Ls_Gd_2 item in _body)
				{
					Line line = _lines.FirstOrDefault((Line t) => t.id == item.id);
					Tb_Shopsp shopsp = new Tb_ShopspBLL().GetItem(new { id = item.id_shopsp });
					line.mc = shopsp?.mc;
					line.id_spfl = shopsp?.id_spfl;
					line.id_shopsp = shopsp?.id;
					line.gg = shopsp?.gg;
					line.barcode = shopsp?.barcode;
					line.bm = shopsp?.bm;
					line.dj_ls = line.dj_ls;
					line.flag_gd = true;
					if (shopsp != null)
					{
						line.flag_nojf = shopsp.flag_nojf;
						line.flag_nozk = shopsp.flag_nozk;
						line.flag_czfs = shopsp.flag_czfs;
						line.dj_hy2 = shopsp.dj_hy2;
						line.dj_hy3 = shopsp.dj_hy3;
						line.id_kcsp = shopsp.id_kcsp;
						line.flag_type = shopsp.flag_type;
						line.dj_jh = shopsp.dj_jh;
						line.dj_pf = shopsp.dj_pf;
						line.zhl = shopsp.zhl;
						line.id_spfl = shopsp.id_spfl;
						line.color = shopsp?.color;
						line.size = shopsp?.size;
						line.tax_rate_out = shopsp.tax_rate_out;
					}
					if (line.id_shopsp == null)
					{
						line.id_sp = "0";
						line.id_shopsp = "0";
						line.mc = "无码商品";
						line.gg = "个";
						line.id_spfl = "";
					}
					Td_Pos_2_Ext ext = JsonConvert.DeserializeObject<Td_Pos_2_Ext>(item?.json_str);
					if (ext != null)
					{
						line.flag_zs = ext.flag_zs == 1;
						line.flag_zk = ext.flag_zk;
						line.flag_dj = ext.flag_dj;
						line.dzc_type = ext.dzc_type;
						line.plucode = ext.plucode;
						line.zkm = ext.zkm;
						line.spcashinfo = ext.sp_cash_info;
					}
				}
				Member _member = null;
				Tb_User _user = null;
				// These copies are what TransfEvent receives for paihao, flag_type and bz; id and
				// dh are still read from _head inside the callback.
				string _paihao = _head.paihao;
				int _flag_type = _head.flag_type;
				string _bz = _head.bz;
				this.DoWorkAsync((Func<BaseResult, BaseResult>)delegate (BaseResult br)
				{
					if (!string.IsNullOrEmpty(_head.id_hy))
					{
						MemberBLL memberBLL = new MemberBLL();
						Baseinfo baseinfo = memberBLL.GetItem(_head.id_hy);
						br = memberBLL.GetMemberByPhone("", baseinfo?.id);
					}
					if (!string.IsNullOrEmpty(_head.id_jbr))
					{
						_user = new Tb_UserBLL().GetItem(new { id = _head.id_jbr });
					}
					return br;
				}, delegate (BaseResult br)
				{
					if (br.Success && br.Data is Member member)
					{
						_member = member;
					}
					// Raised before the delete, so a subscriber can still find the order in the
					// store.
					TransfEvent?.Invoke(_lines, _member, _user, _flag_type, _bz, _head.id, _head.dh, _paihao);
					string memo = string.Format("总件数:{0},总数量:{1},金额:{2}", _lines.Sum((Line t) => (t.flag_czfs != 0) ? 1m : Math.Abs(t.sl)).ToString("0.####"), _lines.Sum((Line a) => a.sl).Digit(_sl_digit), _lines.Sum((Line a) => a.je_ys).Digit(_je_digit));
					new Tb_SpecialLogBLL().Add(SpecialLogType.取单, _head.id, _head.dh, _lines.Sum((Line a) => a.je_ys), null, "单号:" + _head.dh, memo);
					Log.Info("取单 单号:" + _head.dh);
					new Td_Ls_Gd_1BLL().Delete(_head);
					// The creation time is kept in a static field after the header is deleted, so
					// it is still available once this form closes.
					Td_Ls_Gd_1BLL.gd_rq_create_temp = _head.rq_create;
					Close();
				});
				return;
			}
			using (Messages messages = new Messages("请选择单据", single_button: true))
			{
				messages.ShowDialog();
			}
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			BindData();
		}

		/// <summary>
		/// Highlights the clicked tab and sets the range to today or yesterday, or, for any other
		/// sender, from a fixed earliest start through today; then it reloads.
		/// </summary>
		private void DateTab_Click(object sender, EventArgs e)
		{
			DateTime now = DateTime.Now;
			if (sender.Equals(Today))
			{
				Today.ForeColor = Color.Transparent;
				Today.BackColor = Color.FromArgb(30, 180, 152);
				Yesterday.ForeColor = Color.FromArgb(94, 94, 94);
				Yesterday.BackColor = Color.Transparent;
				History.ForeColor = Color.FromArgb(94, 94, 94);
				History.BackColor = Color.Transparent;
				datebegin = now.ToString("yyyy-MM-dd") + " 00:00:00";
				dateend = now.ToString("yyyy-MM-dd") + " 23:59:59";
			}
			else if (sender.Equals(Yesterday))
			{
				Yesterday.ForeColor = Color.Transparent;
				Yesterday.BackColor = Color.FromArgb(30, 180, 152);
				Today.ForeColor = Color.FromArgb(94, 94, 94);
				Today.BackColor = Color.Transparent;
				History.ForeColor = Color.FromArgb(94, 94, 94);
				History.BackColor = Color.Transparent;
				datebegin = now.AddDays(-1.0).ToString("yyyy-MM-dd") + " 00:00:00";
				dateend = now.AddDays(-1.0).ToString("yyyy-MM-dd") + " 23:59:59";
			}
			else
			{
				History.ForeColor = Color.Transparent;
				History.BackColor = Color.FromArgb(30, 180, 152);
				Today.ForeColor = Color.FromArgb(94, 94, 94);
				Today.BackColor = Color.Transparent;
				Yesterday.ForeColor = Color.FromArgb(94, 94, 94);
				Yesterday.BackColor = Color.Transparent;
				// The History start is a constant, so headers older than it never appear under any
				// tab.
				datebegin = "2022-01-01 23:59:59";
				dateend = now.ToString("yyyy-MM-dd") + " 23:59:59";
			}
			BindData();
		}

		/// <summary>
		/// Esc closes, Enter takes the order, Up and Down move the selection, F2 prints and F1
		/// checks out; base processing still runs afterwards for every key.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				Close();
			}
			else if (keyData == Keys.Return)
			{
				btnGet_Click(null, null);
			}
			else if (keyData == Keys.Up)
			{
				KeyDown_UpOrDown("up");
			}
			else if (keyData == Keys.Down)
			{
				KeyDown_UpOrDown("down");
			}
			else if (keyData == Keys.F2)
			{
				btn_print_Click(null, null);
			}
			else if (keyData == Keys.F1)
			{
				btnPayment_Click(null, null);
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void FrmOrderGd_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// Prints the selected order: the header is mapped to a POS header and the lines are
		/// rebuilt from product records as in checkout. Both go to PrinterBLL.Print_Gd in a
		/// Hashtable under _head and _lines, with a localized _title.
		/// </summary>
		private void btn_print_Click(object sender, EventArgs e)
		{
			if (_head == null)
			{
				return;
			}
			Hashtable hashtable = new Hashtable();
			Td_Pos_1 pos = EntityUtil.Mapper<Td_Pos_1, Td_Ls_Gd_1>(_head);
			List<Line> lines = EntityUtil.Mapper<Line, Td_Ls_Gd_2>(_body);
			foreach (Td_Ls_Gd_2 item in _body)
			{
				Line line = lines.FirstOrDefault((Line t) => t.id == item.id);
				Tb_Shopsp shopsp = new Tb_ShopspBLL().GetItem(new { id = item.id_shopsp });
				line.mc = shopsp?.mc;
				line.id_spfl = shopsp?.id_spfl;
				line.id_shopsp = shopsp?.id;
				line.gg = shopsp?.gg;
				line.barcode = shopsp?.barcode;
				line.bm = shopsp?.bm;
				line.dj_ls = line.dj_ls;
				if (shopsp != null)
				{
					line.flag_nojf = shopsp.flag_nojf;
					line.flag_nozk = shopsp.flag_nozk;
					line.flag_czfs = shopsp.flag_czfs;
					line.dj_hy2 = shopsp.dj_hy2;
					line.dj_hy3 = shopsp.dj_hy3;
					line.id_kcsp = shopsp.id_kcsp;
					line.flag_type = shopsp.flag_type;
					line.zhl = shopsp.zhl;
					line.dj_jh = shopsp.dj_jh;
					line.dj_pf = shopsp.dj_pf;
					line.id_spfl = shopsp.id_spfl;
					line.color = shopsp?.color;
					line.size = shopsp?.size;
					line.tax_rate_out = shopsp.tax_rate_out;
				}
				if (line.id_shopsp == null)
				{
					line.id_sp = "0";
					line.id_shopsp = "0";
					line.mc = "无码商品";
					line.gg = "个";
					line.id_spfl = "";
				}
				Td_Pos_2_Ext ext = JsonConvert.DeserializeObject<Td_Pos_2_Ext>(item?.json_str);
				if (ext != null)
				{
					line.flag_zs = ext.flag_zs == 1;
					line.flag_zk = ext.flag_zk;
					line.flag_dj = ext.flag_dj;
					line.dzc_type = ext.dzc_type;
					line.plucode = ext.plucode;
					line.zkm = ext.zkm;
					line.spcashinfo = ext.sp_cash_info;
				}
			}
			hashtable.Add("_head", pos);
			hashtable.Add("_lines", lines);
			hashtable.Add("_title", "预结单".Tolang());
			new PrinterBLL().Print_Gd(hashtable);
		}

		/// <summary>
		/// Moves the selection by reading the row number from the selected panel's content_N name
		/// and selecting row N-1 or N+1 if that slot exists. When the number runs past either end
		/// of the page, it turns the page instead.
		/// </summary>
		private void KeyDown_UpOrDown(string CtlName)
		{
			if (_select_panel == null)
			{
				return;
			}
			// Split('_')[1] takes the digits after content_; a name that does not parse leaves the
			// selection unchanged.
			if (int.TryParse(_select_panel.AccessibleName.Split('_')[1], out var result))
			{
				if (CtlName == "up")
				{
					result--;
				}
				else
				{
					result++;
				}
				Panel panel = head.Controls.Find<Panel>(true).FirstOrDefault((Panel a) => a.AccessibleName == "content_" + result);
				if (panel != null)
				{
					Head_MouseClick(panel, null);
				}
				// Past the last slot, e.g. content_7 with 6 rows, the next page is shown; before
				// slot 1 the previous page is shown. In both cases FillHead selects that page's
				// first row.
				if (result > _headsize)
				{
					int num = (headList.Count + _headsize - 1) / _headsize;
					if (_headindex == num - 1)
					{
						return;
					}
					_headindex++;
					FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
				}
				else if (result <= 0)
				{
					if (_headindex < 1)
					{
						return;
					}
					_headindex--;
					FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
				}
			}
		}

		/// <summary>
		/// Decides whether the order with this id already has a paid POS bill. It requires an
		/// exception record with flag_solved 9, a POS header, payment rows, POS lines whose je_ys
		/// total equals _body's, and payment totals that match the header amount. Each payment row
		/// is then checked by its pay type, and the result is true when paidList ends non-empty.
		/// </summary>
		private bool checkpay(string id)
		{
			Ts_ExceptionBLL ts_ExceptionBLL = new Ts_ExceptionBLL();
			PaymentBLL paymentBLL = new PaymentBLL();
			List<Tb_Pay> allList = new Tb_PayBLL().GetAllList();
			List<Td_Pos_1> paidList = new List<Td_Pos_1>();
			Ts_Exception ts_Exception = ts_ExceptionBLL.Get(id);
			if (ts_Exception == null)
			{
				return false;
			}
			if (ts_Exception.flag_solved != 9)
			{
				return false;
			}
			Td_Pos_1BLL td_Pos_1BLL = new Td_Pos_1BLL();
			Td_Pos_1 pos = td_Pos_1BLL.get(id);
			if (pos == null)
			{
				return false;
			}
			Td_Pos_SkBLL td_Pos_SkBLL = new Td_Pos_SkBLL();
			List<Td_Pos_Sk> skList = td_Pos_SkBLL.GetList(new { id_bill = id });
			if (skList.Count <= 0)
			{
				return false;
			}
			Td_Pos_2BLL td_Pos_2BLL = new Td_Pos_2BLL();
			List<Td_Pos_2> posLines = td_Pos_2BLL.GetList(new { id_bill = id });
			if (posLines.Count <= 0)
			{
				return false;
			}
			// The POS lines must match the lines loaded on this form in total je_ys, so _body must
			// hold the selected order's lines when this runs.
			if (posLines.Sum((Td_Pos_2 a) => a.je_ys) != _body.Sum((Td_Ls_Gd_2 b) => b.je_ys))
			{
				Log.Info("零售单据" + pos.dh + " 挂单金额：不等于POS商品金额");
				return false;
			}
			// Both totals are rounded to _je_digit and compared by absolute value, so a bill of
			// -12.50 matches payments of 12.50. A mismatch sets the exception type to 1 and
			// returns false.
			decimal skTotal = skList.Sum((Td_Pos_Sk t) => t.je).Digit(_je_digit);
			decimal dueTotal = pos.je_ys.Digit(_je_digit);
			if (Math.Abs(dueTotal) != Math.Abs(skTotal))
			{
				Log.Info($"零售单据{pos.dh} POS收款表金额汇总：{skTotal}\r不等于表头商品应收：{dueTotal}");
				ts_ExceptionBLL.updatets_exception_type(pos.id, 1);
				return false;
			}
			foreach (Td_Pos_Sk sk_item in skList)
			{
				// A pay row with flag_type 44 stops the loop, leaving whatever paidList already
				// holds.
				Tb_Pay tb_Pay = allList.Where((Tb_Pay a) => a.id == sk_item.id_pay).FirstOrDefault();
				if (tb_Pay != null && tb_Pay.flag_type == 44)
				{
					Log.Info(pos.dh + "该笔订单包含抖音券,无法核销");
					break;
				}
				if (tb_Pay != null)
				{
					// For these pay types the result is first queried by transaction_id. On
					// success the returned ids are stored on the row and the bill is added to
					// paidList once.
					if (tb_Pay.flag_type == 4 || tb_Pay.flag_type == 5 || tb_Pay.flag_type == 10 || tb_Pay.flag_type == 12 || tb_Pay.flag_type == 66)
					{
						Hashtable hashtable = new Hashtable
						{
							{
								"mch_id",
								""
							},
							{
								"pay_type",
								tb_Pay.flag_type
							},
							{
								"transaction_id",
								sk_item.dh_pay ?? ""
							},
							{
								"bm_shop",
								""
							}
						};
						BaseResult baseResult = paymentBLL.QueryPayResult(hashtable);
						PayResultQuery payResultQuery = baseResult.Data as PayResultQuery;
						if (baseResult.Success)
						{
							sk_item.dh_pay = payResultQuery.transaction_id;
							sk_item.dh_pay_msf = payResultQuery.out_transaction_id;
							if (paidList.Any((Td_Pos_1 a) => a.id == pos.id))
							{
								continue;
							}
							paidList.Add(pos);
							continue;
						}
						// When the failure message equals the not-found text, the same number is
						// retried as out_trade_no.
						if (!baseResult.Success && payResultQuery?.msg == "订单不存在")
						{
							hashtable = new Hashtable
							{
								{
									"mch_id",
									""
								},
								{
									"pay_type",
									tb_Pay.flag_type
								},
								{
									"out_trade_no",
									sk_item.dh_pay ?? ""
								},
								{
									"bm_shop",
									""
								}
							};
							baseResult = paymentBLL.QueryPayResult(hashtable);
							payResultQuery = (baseResult.Data as PayResultQuery);
							if (baseResult.Success)
							{
								sk_item.dh_pay = payResultQuery.transaction_id;
								sk_item.dh_pay_msf = payResultQuery.out_transaction_id;
								if (!paidList.Any((Td_Pos_1 a) => a.id == pos.id))
								{
									paidList.Add(pos);
								}
							}
						}
						// An explicit FAIL state sets the exception type to 9, removes the bill
						// from paidList and stops. Any other failure also removes it and stops.
						if (!baseResult.Success && (payResultQuery?.trade_state == "FAIL" || payResultQuery?.state == "FAIL"))
						{
							Log.Info("挂单 - 零售单据" + pos.dh + "检查支付结果为-未支付,标记为作废");
							ts_ExceptionBLL.updatets_exception_type(pos.id, 9);
							paidList.Remove(pos);
							break;
						}
						if (baseResult.Success)
						{
							continue;
						}
						Log.Info("挂单 - 零售单据" + pos.dh + "检查支付结果为-未知");
						paidList.Remove(pos);
						break;
					}
					// Other pay types count the bill as paid when its id is not among the loaded
					// headers.
					if (!headList.Any((Td_Ls_Gd_1 a) => a.id == pos.id))
					{
						paidList.Add(pos);
					}
				}
			}
			return paidList.Count > 0;
		}

		/// <summary>
		/// Tells the user the order is already paid and asks SaveBillBLL.Transfer to generate the
		/// bill. On success it loads the resulting header, payment and detail records, reprints the
		/// ticket, deletes the stored order and reloads the list. A failed transfer or any
		/// exception returns false, so the caller goes on with normal processing.
		/// </summary>
		private bool ordersave()
		{
			try
			{
				Log.Info("取单-当前单据已支付,id:" + _head.id + " dh:" + _head.dh);
				using (Messages messages = new Messages("当前单据已支付!"))
				{
					messages.ShowDialog(this);
				}
				BaseResult baseResult = new SaveBillBLL().Transfer(_head.id, null, null, null);
				Log.Info("取单-零售单 " + _head.dh + "自动补单成功");
				if (baseResult.Success)
				{
					using (Messages messages2 = new Messages("单据已经生成!", single_button: true))
					{
						messages2.ShowDialog(this);
					}
				}
				else
				{
					using (Messages messages3 = new Messages("单据生成失败!", single_button: true))
					{
						messages3.ShowDialog(this);
					}
					return false;
				}
				Td_Ls_1c bill = new Td_Ls_1cBLL().GetList(new { id = _head.id }).FirstOrDefault();
				List<Td_Ls_Skc> skcList = new Td_Ls_SkcBLL().GetList(_head.id);
				List<Td_Ls_2c> details = new Td_Ls_2cBLL().GetList(_head.id);
				Tb_ShopspBLL tb_ShopspBLL = new Tb_ShopspBLL();
				// Detail rows with xh 0 are numbered consecutively from 1 in list order, and
				// existing numbers are kept; e.g. xh 0, 0, 5 become 1, 2, 5.
				int xh = 1;
				foreach (Td_Ls_2c item in details)
				{
					if (item.xh == 0)
					{
						item.xh = xh++;
					}
				}
				// Rows whose id is -1 or 0 are left out of the printed lines.
				List<Line> lines = EntityUtil.Mapper<Line, Td_Ls_2c>((from s in details
					where s.id != "-1" && s.id != "0"
					select s).ToList());
				foreach (Line item in lines)
				{
					Line line = lines.FirstOrDefault((Line t) => t.id == item.id);
					if (line == null)
					{
						continue;
					}
					// Lines with both ids equal to 0 get a fixed name and unit instead of a
					// product lookup.
					if (line.id_sp == "0" && line.id_shopsp == "0")
					{
						line.mc = "无码商品";
						line.dw = "个";
						continue;
					}
					Tb_Shopsp shopsp = tb_ShopspBLL.GetItem(new { id = line.id_shopsp });
					line.mc = shopsp?.mc;
					line.id_spfl = shopsp?.id_spfl;
					line.gg = shopsp?.gg;
					line.dw = shopsp?.dw;
					// When the product is missing, Convert.ToInt32 of the null value yields 0.
					line.flag_czfs = Convert.ToInt32(shopsp?.flag_czfs);
					line.flag_nojf = Convert.ToInt32(shopsp?.flag_nojf);
					line.barcode = shopsp?.barcode;
					line.bm = shopsp?.bm;
					line.color = shopsp?.color;
					line.size = shopsp?.size;
					// A line keeps its own bz and takes the product's only when its own is empty.
					if (string.IsNullOrEmpty(line.bz))
					{
						line.bz = shopsp?.bz;
					}
				}
				Td_Pos_1 pos = EntityUtil.Mapper<Td_Pos_1, Td_Ls_1c>(bill);
				List<Td_Pos_Sk> payments = EntityUtil.Mapper<Td_Pos_Sk, Td_Ls_Skc>(skcList);
				// The ticket printer is given the rebuilt header, lines and payments and is
				// disposed after printing.
				FrmPrintTicket frmPrintTicket = new FrmPrintTicket("re_print_xp");
				frmPrintTicket.print(pos, lines, payments, null, isdispose: true, null);
				Log.Info("业务完成 自动删除挂单 单号:" + _head.dh);
				new Td_Ls_Gd_1BLL().Delete(_head);
				BindData();
				return true;
			}
			catch (Exception ex)
			{
				Log.Info(ex.Message);
				return false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the 1024x734 form, with the date tabs and header list on the left and the
		/// detail grid and action buttons on the right. The head and body sizes set here decide
		/// _headsize and _bodysize, because the constructor builds the row pools right after this
		/// runs.
		/// </summary>
		private void InitializeComponent()
		{
			lblTitle = new Label();
			btnExit = new Label();
			label1 = new Label();
			label2 = new Label();
			panel1 = new Panel();
			xPanel2 = new XPanel();
			History = new Label();
			Today = new Label();
			Yesterday = new Label();
			head = new FlowLayoutPanel();
			panel3 = new Panel();
			btn_print = new XLabel();
			page = new XPanel();
			pageline = new Label();
			bodyNext = new Label();
			bodyPrevious = new Label();
			btnGet = new XLabel();
			btnPayment = new XLabel();
			body = new FlowLayoutPanel();
			headPrevious = new Label();
			headNext = new Label();
			xPanel1 = new XPanel();
			panel2 = new Panel();
			panel1.SuspendLayout();
			xPanel2.SuspendLayout();
			panel3.SuspendLayout();
			page.SuspendLayout();
			xPanel1.SuspendLayout();
			SuspendLayout();
			lblTitle.AutoSize = true;
			lblTitle.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			lblTitle.ForeColor = Color.FromArgb(94, 94, 94);
			lblTitle.Location = new Point(15, 17);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new Size(52, 27);
			lblTitle.TabIndex = 3;
			lblTitle.Text = "取单";
			btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnExit.Image = Properties.Resources.btn_close;
			btnExit.Location = new Point(964, 0);
			btnExit.Name = "btnExit";
			btnExit.Size = new Size(60, 60);
			btnExit.TabIndex = 2;
			btnExit.Click += btnExit_Click;
			label1.BackColor = Color.FromArgb(242, 242, 242);
			label1.Font = new Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			label1.ForeColor = Color.FromArgb(81, 81, 81);
			label1.Location = new Point(0, 60);
			label1.Name = "label1";
			label1.Size = new Size(323, 40);
			label1.TabIndex = 3;
			label1.Text = "挂单列表（10）";
			label1.TextAlign = ContentAlignment.MiddleCenter;
			label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			label2.BackColor = Color.FromArgb(242, 242, 242);
			label2.Font = new Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			label2.ForeColor = Color.FromArgb(81, 81, 81);
			label2.Location = new Point(316, 60);
			label2.Name = "label2";
			label2.Size = new Size(708, 40);
			label2.TabIndex = 3;
			label2.Text = "单据详情";
			label2.TextAlign = ContentAlignment.MiddleCenter;
			panel1.Controls.Add(xPanel2);
			panel1.Location = new Point(0, 100);
			panel1.Name = "panel1";
			panel1.Size = new Size(323, 61);
			panel1.TabIndex = 4;
			xPanel2._BackColor = Color.White;
			xPanel2._Border = 1;
			xPanel2._BorderColor = Color.FromArgb(201, 201, 201);
			xPanel2._Radius = 8;
			xPanel2.BackgroundImage = Properties.Resources.address;
			xPanel2.Controls.Add(History);
			xPanel2.Controls.Add(Today);
			xPanel2.Controls.Add(Yesterday);
			xPanel2.Location = new Point(11, 10);
			xPanel2.Name = "xPanel2";
			xPanel2.Size = new Size(302, 44);
			xPanel2.TabIndex = 10;
			History.BackColor = Color.Transparent;
			History.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			History.ForeColor = Color.FromArgb(54, 54, 54);
			History.Location = new Point(201, 1);
			History.Name = "History";
			History.Size = new Size(100, 42);
			History.TabIndex = 1;
			History.Text = "历史";
			History.TextAlign = ContentAlignment.MiddleCenter;
			History.Click += DateTab_Click;
			Today.BackColor = Color.FromArgb(30, 180, 152);
			Today.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			Today.ForeColor = Color.White;
			Today.Location = new Point(1, 1);
			Today.Name = "Today";
			Today.Size = new Size(100, 42);
			Today.TabIndex = 1;
			Today.Text = "今日";
			Today.TextAlign = ContentAlignment.MiddleCenter;
			Today.Click += DateTab_Click;
			Yesterday.BackColor = Color.Transparent;
			Yesterday.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			Yesterday.ForeColor = Color.FromArgb(54, 54, 54);
			Yesterday.Location = new Point(101, 1);
			Yesterday.Name = "Yesterday";
			Yesterday.Size = new Size(100, 42);
			Yesterday.TabIndex = 1;
			Yesterday.Text = "昨天";
			Yesterday.TextAlign = ContentAlignment.MiddleCenter;
			Yesterday.Click += DateTab_Click;
			head.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			head.Location = new Point(0, 167);
			head.Name = "head";
			head.Size = new Size(323, 505);
			head.TabIndex = 5;
			panel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			panel3.Controls.Add(btn_print);
			panel3.Controls.Add(page);
			panel3.Controls.Add(btnGet);
			panel3.Controls.Add(btnPayment);
			panel3.Controls.Add(body);
			panel3.Location = new Point(329, 99);
			panel3.Name = "panel3";
			panel3.Size = new Size(695, 634);
			panel3.TabIndex = 6;
			btn_print._BackColor = Color.FromArgb(30, 180, 152);
			btn_print._Border = 0;
			btn_print._BorderColor = Color.White;
			btn_print._ForeColor = Color.White;
			btn_print._Radius = 10;
			btn_print.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btn_print.BackColor = Color.Transparent;
			btn_print.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
			btn_print.Location = new Point(299, 581);
			btn_print.Name = "btn_print";
			btn_print.Size = new Size(120, 42);
			btn_print.TabIndex = 7;
			btn_print.Text = "打印(F2)";
			btn_print.TextAlign = ContentAlignment.MiddleCenter;
			btn_print.Click += btn_print_Click;
			page._BackColor = Color.White;
			page._Border = 1;
			page._BorderColor = Color.FromArgb(204, 204, 204);
			page._Radius = 15;
			page.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			page.Controls.Add(pageline);
			page.Controls.Add(bodyNext);
			page.Controls.Add(bodyPrevious);
			page.Location = new Point(11, 581);
			page.Name = "page";
			page.Size = new Size(90, 42);
			page.TabIndex = 6;
			pageline.BackColor = Color.FromArgb(188, 188, 188);
			pageline.Cursor = Cursors.Hand;
			pageline.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			pageline.ForeColor = Color.White;
			pageline.Location = new Point(45, 6);
			pageline.Name = "pageline";
			pageline.Size = new Size(1, 30);
			pageline.TabIndex = 0;
			pageline.TextAlign = ContentAlignment.MiddleCenter;
			bodyNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			bodyNext.BackColor = Color.Transparent;
			bodyNext.Cursor = Cursors.Hand;
			bodyNext.Image = Properties.Resources.btn_gray_right;
			bodyNext.Location = new Point(46, 1);
			bodyNext.Name = "bodyNext";
			bodyNext.Size = new Size(43, 40);
			bodyNext.TabIndex = 0;
			bodyPrevious.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			bodyPrevious.BackColor = Color.Transparent;
			bodyPrevious.Cursor = Cursors.Hand;
			bodyPrevious.Image = Properties.Resources.btn_gray_left;
			bodyPrevious.Location = new Point(1, 1);
			bodyPrevious.Name = "bodyPrevious";
			bodyPrevious.Size = new Size(43, 40);
			bodyPrevious.TabIndex = 0;
			btnGet._BackColor = Color.FromArgb(251, 168, 44);
			btnGet._Border = 0;
			btnGet._BorderColor = Color.White;
			btnGet._ForeColor = Color.White;
			btnGet._Radius = 10;
			btnGet.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnGet.BackColor = Color.Transparent;
			btnGet.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
			btnGet.Location = new Point(564, 581);
			btnGet.Name = "btnGet";
			btnGet.Size = new Size(120, 42);
			btnGet.TabIndex = 3;
			btnGet.Text = "取单(Ent)";
			btnGet.TextAlign = ContentAlignment.MiddleCenter;
			btnGet.Click += btnGet_Click;
			btnPayment._BackColor = Color.FromArgb(30, 180, 152);
			btnPayment._Border = 0;
			btnPayment._BorderColor = Color.White;
			btnPayment._ForeColor = Color.White;
			btnPayment._Radius = 10;
			btnPayment.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnPayment.BackColor = Color.Transparent;
			btnPayment.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
			btnPayment.Location = new Point(432, 581);
			btnPayment.Name = "btnPayment";
			btnPayment.Size = new Size(120, 42);
			btnPayment.TabIndex = 3;
			btnPayment.Text = "结账(F1)";
			btnPayment.TextAlign = ContentAlignment.MiddleCenter;
			btnPayment.Click += btnPayment_Click;
			body.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			body.Location = new Point(2, 1);
			body.Name = "body";
			body.Size = new Size(693, 572);
			body.TabIndex = 5;
			headPrevious.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			headPrevious.BackColor = Color.White;
			headPrevious.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			headPrevious.ForeColor = Color.White;
			headPrevious.Image = Properties.Resources.btn_green_up;
			headPrevious.Location = new Point(1, 3);
			headPrevious.Name = "headPrevious";
			headPrevious.Size = new Size(156, 39);
			headPrevious.TabIndex = 8;
			headPrevious.TextAlign = ContentAlignment.MiddleCenter;
			headNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			headNext.BackColor = Color.White;
			headNext.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			headNext.ForeColor = Color.White;
			headNext.Image = Properties.Resources.btn_green_down;
			headNext.Location = new Point(159, 3);
			headNext.Name = "headNext";
			headNext.Size = new Size(163, 39);
			headNext.TabIndex = 8;
			headNext.TextAlign = ContentAlignment.MiddleCenter;
			xPanel1._BackColor = Color.White;
			xPanel1._Border = 1;
			xPanel1._BorderColor = Color.FromArgb(201, 201, 201);
			xPanel1._Radius = 8;
			xPanel1.BackgroundImage = Properties.Resources.address;
			xPanel1.Controls.Add(panel2);
			xPanel1.Controls.Add(headNext);
			xPanel1.Controls.Add(headPrevious);
			xPanel1.Location = new Point(0, 681);
			xPanel1.Name = "xPanel1";
			xPanel1.Size = new Size(323, 45);
			xPanel1.TabIndex = 9;
			panel2.BackColor = Color.FromArgb(201, 201, 201);
			panel2.Location = new Point(158, 7);
			panel2.Name = "panel2";
			panel2.Size = new Size(1, 30);
			panel2.TabIndex = 10;
			_Radius = 15;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(1024, 734);
			Controls.Add(xPanel1);
			Controls.Add(panel3);
			Controls.Add(head);
			Controls.Add(panel1);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(lblTitle);
			Controls.Add(btnExit);
			Name = "FrmOrderGd";
			Text = "取单";
			FormClosed += FrmOrderGd_FormClosed;
			Load += FrmPreorder_Load;
			panel1.ResumeLayout(false);
			xPanel2.ResumeLayout(false);
			panel3.ResumeLayout(false);
			page.ResumeLayout(false);
			xPanel1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
