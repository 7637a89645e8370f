/*
 * Shows a paged report grid for a date range: a search builds a query from the two date pickers
 * plus the page index and size, calls ReportBLL through the form's async helper, binds the rows
 * and then rebuilds the footer pager. Paging state lives in static fields, so every instance of
 * this form shares it. Column widths and order are recorded as the user changes them and are
 * written on closing to a JSON file named after the form's Text, then reapplied the next time the
 * grid first creates its columns. Export writes the rows of the last loaded page to an .xls file
 * after a permission check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace UI
{
public class FrmSkhz_Adl : FormBase
{
	/// <summary>
	/// Total row count reported by the last successful query (its outstr field); PageControls
	/// derives the page count from it.
	/// </summary>
	private static int _pagetotal;

	private string _reportType = string.Empty;

	private string _reportType_last = string.Empty;

	private static int _pagecount;

	/// <summary>
	/// Rows of the last successful query, which is one page only; this is what export writes.
	/// </summary>
	private List<Model.SybbAdlModel> _list8 = new List<Model.SybbAdlModel>();

	/// <summary>
	/// Zero-based page sent to the service as "page"; the page labels show it plus one.
	/// </summary>
	private static int _pageindex;

	/// <summary>
	/// Rows per page, sent as "pageSize"; defaults to 20.
	/// </summary>
	private static int _pagesize;

	private BLL.ReportBLL _reportBLL = new BLL.ReportBLL();

	/// <summary>
	/// Set by updatetitle; FormClosing writes the layout file only when this is true.
	/// </summary>
	private bool isupdatelayout;

	/// <summary>
	/// Saved column layout, one entry per column, keyed by form Name and column name; Fill applies
	/// it when the grid first creates its columns.
	/// </summary>
	private List<Model.ReportColDetail> _reportColDetails = new List<Model.ReportColDetail>();

	/// <summary>
	/// Payment types used by getname to label "name:number" headers; loaded on Load, so it must be
	/// filled before the first Fill.
	/// </summary>
	private List<Model.Tb_Pay> pays = new List<Model.Tb_Pay>();

	/// <summary>
	/// Property count of the row type, set when Fill first styles the columns; display-order events
	/// are recorded only once the grid has that many columns.
	/// </summary>
	private int _entityCount;

	/// <summary>
	/// Serializes the updatetitle work items that edit _reportColDetails.
	/// </summary>
	private object obj = new object();

	private Utility.FrmKeyboardNew frmKeyboard;

	/// <summary>
	/// Lets only the first keyboard_Click that finds an open keyboard reopen a new one.
	/// </summary>
	private bool first = true;

	private IContainer components;

	private FlowLayoutPanel aspNetPager;

	private Utility.XLabel btnSearch;

	private Utility.XLabel btnExport;

	private Panel footer;

	private DataGridView dataGridView1;

	private FlowLayoutPanel header;

	private Panel body;

	private Label keyboard;

	private Utility.XLabel xLabel2;

	private Utility.XLabel btn_print;

	private Panel repDate;

	private Label Tomonth;

	private Label Toweek;

	private Label Today;

	private Utility.XPanel searchDate;

	private Utility.CustomDateTime date_e;

	private Utility.CustomDateTime date_b;

	private Label dateline;

	public FrmSkhz_Adl()
	{
		InitializeComponent();
		// Because the field is static, a size chosen in an earlier instance carries over; only 0
		// falls back to 20.
		_pagesize = ((_pagesize == 0) ? 20 : _pagesize);
		// Grid data errors are swallowed so no default error dialog appears.
		dataGridView1.DataError += delegate
		{
		};
		// Each pre-paint colors the current last row, not the row being painted, so the final row
		// of the page always gets the highlight colors.
		dataGridView1.RowPrePaint += delegate
		{
			dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E8FBF5");
			dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1EB498");
		};
	}

	private void FrmSkhz_Adl_Load(object sender, EventArgs e)
	{
		pays = new BLL.Tb_PayBLL().GetAllList();
		dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
		// Pager width is the footer width minus the keyboard label's width and left offset, less a
		// 50 px margin.
		aspNetPager.Width = footer.Width - keyboard.Width - keyboard.Location.X - 50;
		// Null or empty file text gives an empty layout, so Fill keeps the attribute defaults.
		string text = Utility.JsonUtil.Readjson_report("ReportLayout\\", base.Text + ".json");
		if (!(text != null) || !(text != ""))
		{
			_reportColDetails = new List<Model.ReportColDetail>();
		}
		else
		{
			_reportColDetails = Utility.JsonConvert.DeserializeObject<List<Model.ReportColDetail>>(text);
		}
		// Selects the Today tab, which only fills the date pickers; no query runs until a search.
		DateTab_Click(Today, null);
	}

	private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
	{
		updatetitle(e);
	}

	private void DataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
	{
		// Ignores order changes until the column count matches _entityCount, so column creation
		// during binding is not saved as a user change.
		if (_entityCount == dataGridView1.Columns.Count)
		{
			updatetitle(e);
		}
	}

	/// <summary>
	/// On a pool thread under obj, replaces any entry for the same form Name and column name with
	/// the column's current display index and width, then flags the layout as changed.
	/// </summary>
	private void updatetitle(DataGridViewColumnEventArgs e)
	{
		Task.Run(delegate
		{
			lock (obj)
			{
				string name = e.Column.Name;
				int displayIndex = e.Column.DisplayIndex;
				int width = e.Column.Width;
				try
				{
					Model.ReportColDetail reportColDetail = new Model.ReportColDetail
					{
						type = Name,
						titlevalue = name,
						sort_id = displayIndex,
						width = width
					};
					Model.ReportColDetail reportColDetail2 = _reportColDetails.Where((Model.ReportColDetail a) => a.type == reportColDetail.type && a.titlevalue == reportColDetail.titlevalue).FirstOrDefault();
					if (reportColDetail2 != null)
					{
						_reportColDetails.Remove(reportColDetail2);
					}
					_reportColDetails.Add(reportColDetail);
					isupdatelayout = true;
				}
				catch (Exception ex)
				{
					Log.Info(ex.Message);
				}
			}
		});
	}

	/// <summary>
	/// Rebuilds the footer pager for count rows and resets to the first page. The panel flows right
	/// to left, so controls added in the order Next, page numbers (highest first), Previous, size
	/// box, total label appear on screen as total, size box, Previous, ascending numbers, Next.
	/// </summary>
	private void PageControls(int count)
	{
		Utility.FrmBaseExtension.RemoveControls(aspNetPager);
		// If a Previous label is still present after clearing, the existing pager is left as it
		// is.
		if (aspNetPager.Controls.Find("Previous", false).FirstOrDefault() != null)
		{
			return;
		}
		_pageindex = 0;
		aspNetPager.Padding = new Padding(0);
		Label label = new Label
		{
			Margin = new Padding(0),
			BackColor = Color.Transparent,
			Font = new Font(Utility.PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
			ForeColor = Color.FromArgb(67, 67, 67),
			ImageAlign = ContentAlignment.MiddleRight,
			Size = new Size(100, 60),
			TextAlign = ContentAlignment.MiddleRight,
			Text = $"共{count}条"
		};
		Label label2 = new Label
		{
			Margin = new Padding(5, 5, 5, 5),
			BackColor = Color.Transparent,
			Image = Properties.Resources.pageup,
			ImageAlign = ContentAlignment.MiddleRight,
			Name = "Previous",
			Size = new Size(50, 60)
		};
		label2.MouseDown += delegate
		{
			// Moves back only from page 2 or later; the label with white text marks the current
			// page and the highlight moves to the new page's label.
			if (_pageindex >= 1)
			{
				_pageindex--;
				Label label4 = Utility.FormControlExtensions.Find<Label>(aspNetPager.Controls, false).Where((Label t) => t.Text == (_pageindex + 1).ToString()).FirstOrDefault();
				if (label4 != null)
				{
					Label label5 = Utility.FormControlExtensions.Find<Label>(aspNetPager.Controls, false).Where((Label t) => t.ForeColor == Color.White).FirstOrDefault();
					label5.Image = Properties.Resources.pagenum;
					label5.ForeColor = Color.FromArgb(30, 180, 152);
					label4.Image = Properties.Resources.pagenum_on;
					label4.ForeColor = Color.White;
				}
				// Passes false so the pager and its highlight stay as set here.
				Build(B: false);
			}
		};
		Label label3 = new Label
		{
			Margin = new Padding(5, 5, 5, 5),
			BackColor = Color.Transparent,
			Image = Properties.Resources.pagedown,
			ImageAlign = ContentAlignment.MiddleLeft,
			Name = "Next",
			Size = new Size(50, 60)
		};
		// Ceiling division: 45 rows at 20 per page gives (45 + 19) / 20 = 3 pages; 0 rows gives 0.
		_pagecount = (_pagetotal + _pagesize - 1) / _pagesize;
		label3.MouseDown += delegate
		{
			// Moves forward unless already on the last page. If the target page has no label,
			// being behind the ellipsis, the highlight stays put but the page still loads.
			if (_pageindex != _pagecount - 1)
			{
				_pageindex++;
				Label label4 = Utility.FormControlExtensions.Find<Label>(aspNetPager.Controls, false).Where((Label t) => t.Text == (_pageindex + 1).ToString()).FirstOrDefault();
				if (label4 != null)
				{
					Label label5 = Utility.FormControlExtensions.Find<Label>(aspNetPager.Controls, false).Where((Label t) => t.ForeColor == Color.White).FirstOrDefault();
					label5.Image = Properties.Resources.pagenum;
					label5.ForeColor = Color.FromArgb(30, 180, 152);
					label4.Image = Properties.Resources.pagenum_on;
					label4.ForeColor = Color.White;
				}
				Build(B: false);
			}
		};
		aspNetPager.Controls.Add(label3);
		int num = _pagecount;
		// At most ten number labels are created.
		if (_pagecount > 10)
		{
			num = 10;
		}
		for (int i = num; i > 0; i--)
		{
			int num2 = i;
			// With more than ten pages, i = 10 shows the last page and i = 9 shows "..."; for 25
			// pages the labels read 1 to 8, ..., 25.
			if (_pagecount > 10)
			{
				if (_pagecount > num && num2 == num)
				{
					num2 = _pagecount;
				}
				else if (num2 + 1 == num)
				{
					num2 = 0;
				}
			}
			Label pageNum = new Label
			{
				Margin = new Padding(5, 5, 5, 5),
				BackColor = Color.Transparent,
				Font = new Font(Utility.PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
				ForeColor = Color.FromArgb(30, 180, 152),
				Image = Properties.Resources.pagenum,
				Size = new Size(40, 60),
				Text = ((num2 == 0) ? "..." : num2.ToString()),
				TextAlign = ContentAlignment.MiddleCenter
			};
			// Page 1 starts highlighted, matching the reset index of 0.
			if (i == 1)
			{
				pageNum.Image = Properties.Resources.pagenum_on;
				pageNum.ForeColor = Color.White;
			}
			pageNum.MouseDown += delegate
			{
				// The ellipsis label does nothing; a number label jumps to that page, so clicking
				// 25 sets the index to 24.
				if (!(pageNum.Text == "..."))
				{
					_pageindex = Convert.ToInt32(pageNum.Text) - 1;
					Label label6 = Utility.FormControlExtensions.Find<Label>(aspNetPager.Controls, false).Where((Label t) => t.Text == pageNum.Text).FirstOrDefault();
					if (label6 != null)
					{
						Label label7 = Utility.FormControlExtensions.Find<Label>(aspNetPager.Controls, false).Where((Label t) => t.ForeColor == Color.White).FirstOrDefault();
						label7.Image = Properties.Resources.pagenum;
						label7.ForeColor = Color.FromArgb(30, 180, 152);
						label6.Image = Properties.Resources.pagenum_on;
						label6.ForeColor = Color.White;
					}
					Build(B: false);
				}
			};
			aspNetPager.Controls.Add(pageNum);
		}
		aspNetPager.Controls.Add(label2);
		Panel panel = new Panel
		{
			Margin = new Padding(0),
			BackColor = Color.Transparent,
			Size = new Size(90, 60),
			BackgroundImage = Properties.Resources.rep_combox,
			BackgroundImageLayout = ImageLayout.Center
		};
		// Display text built from localized words maps to the size value the combo box returns.
		Dictionary<string, string> dic_Comsize = new Dictionary<string, string>
		{
			{
				"20" + Utility.LangUtil.GetLanguageText("条") + "/" + Utility.LangUtil.GetLanguageText("页"),
				"20"
			},
			{
				"50" + Utility.LangUtil.GetLanguageText("条") + "/" + Utility.LangUtil.GetLanguageText("页"),
				"50"
			},
			{
				"100" + Utility.LangUtil.GetLanguageText("条") + "/" + Utility.LangUtil.GetLanguageText("页"),
				"100"
			},
			{
				"200" + Utility.LangUtil.GetLanguageText("条") + "/" + Utility.LangUtil.GetLanguageText("页"),
				"200"
			},
			{
				"500" + Utility.LangUtil.GetLanguageText("条") + "/" + Utility.LangUtil.GetLanguageText("页"),
				"500"
			}
		};
		ComboBox comboBox = new ComboBox
		{
			Location = new Point(1, 16),
			BackColor = Color.White,
			Font = new Font(Utility.PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
			ForeColor = Color.FromArgb(67, 67, 67),
			DropDownStyle = ComboBoxStyle.DropDownList,
			FlatStyle = FlatStyle.Flat,
			Name = "PageSize",
			Size = new Size(panel.Width - 2, 20)
		};
		comboBox.DataSource = new BindingSource(dic_Comsize, null);
		comboBox.DisplayMember = "Key";
		comboBox.ValueMember = "Value";
		comboBox.SelectionChangeCommitted += Comsize_SelectionChangeCommitted;
		panel.Controls.Add(comboBox);
		aspNetPager.Controls.Add(panel);
		aspNetPager.Controls.Add(label);
		// Setting SelectedValue in code does not raise SelectionChangeCommitted, so showing the
		// current size triggers no new query.
		comboBox.SelectedValue = _pagesize.ToString();
	}

	private void Comsize_SelectionChangeCommitted(object sender, EventArgs e)
	{
		if (sender is ComboBox comboBox)
		{
			// A value that fails to parse leaves 0, which the next check turns into 20.
			int.TryParse(comboBox.SelectedValue + "", out _pagesize);
			if (_pagesize == 0)
			{
				_pagesize = 20;
			}
			// Build runs with B true from the first page, so the pager, including its page count, is
			// rebuilt for the new size.
			_pageindex = 0;
			Build(B: true);
		}
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		// Enter runs a search, and the key is still passed on to the base handling.
		if (keyData == Keys.Return)
		{
			btnSearch_Click(null, null);
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	private void btnSearch_Click(object sender, EventArgs e)
	{
		Build(B: true);
	}

	/// <summary>
	/// B is true only for a new search or a new page size. Only then is the pager rebuilt from the
	/// new total, which resets to page 1. Page clicks pass false so the pager stays as it is.
	/// </summary>
	private void Build(bool B = false)
	{
		// Both picker texts are parsed and formatted again; text that does not parse as a date
		// throws here, before any query starts.
		string format = Convert.ToDateTime(date_b.Text).ToString("yyyy-MM-dd HH:mm:ss");
		string format2 = Convert.ToDateTime(date_e.Text).ToString("yyyy-MM-dd HH:mm:ss");
		Hashtable ht8 = new Hashtable
		{
			{
				"dateb",
				format
			},
			{
				"datee",
				format2
			},
			{
				"page",
				_pageindex
			},
			{
				"pageSize",
				_pagesize
			}
		};
		// The first delegate runs the service call; the second handles its result and changes
		// nothing on screen when Success is false.
		Utility.AsyncExtension.DoWorkAsync(this, delegate(Model.BaseResult br)
		{
			br = new BLL.ReportBLL().GetSkhzReportAdlApi_Service(ht8);
			return br;
		}, delegate(Model.BaseResult br)
		{
			if (br.Success)
			{
				try
				{
					Model.SybbAdl sybbAdl = Utility.JsonConvert.DeserializeObject<Model.SybbAdl>(br.Data.ToString());
					List<Model.SybbAdlModel> rList = sybbAdl.rList;
					// The row whose shop name equals the total marker gets its user column
					// replaced by the localized form of that marker.
					Model.SybbAdlModel sybbAdlModel = rList.Where((Model.SybbAdlModel a) => a.mc_shop == "合计").FirstOrDefault();
					if (sybbAdlModel != null)
					{
						sybbAdlModel.mc_user = Utility.LangUtil.GetLanguageText("合计");
					}
					_pagetotal = sybbAdl.outstr;
					List<Model.SybbAdlModel> list3 = rList.ToList();
					_list8 = list3;
					// Both layout handlers are detached while Fill rebinds and applies the saved
					// layout, so those changes are not recorded as user edits.
					dataGridView1.ColumnDisplayIndexChanged -= DataGridView1_ColumnDisplayIndexChanged;
					dataGridView1.ColumnWidthChanged -= DataGridView1_ColumnWidthChanged;
					Fill(list3);
					dataGridView1.ColumnDisplayIndexChanged += DataGridView1_ColumnDisplayIndexChanged;
					dataGridView1.ColumnWidthChanged += DataGridView1_ColumnWidthChanged;
					// Only searches and page-size changes rebuild the pager from the new total.
					if (br.Success & B)
					{
						PageControls(_pagetotal);
					}
				}
				catch (Exception)
				{
					// A failure while parsing or filling shows an empty grid; the pager is not
					// rebuilt.
					Fill(new List<Model.SybbAdlModel>());
				}
			}
		}, true, 0, null, true);
	}

	/// <summary>
	/// Rebinds the grid to list. If columns already exist it returns right after binding, keeping
	/// their headers, widths and order. On the first bind it labels, sizes and aligns each
	/// property's column from its attribute, hides properties without attributes, hides color and
	/// size unless the user's industry flag is 90, then applies the saved layout.
	/// </summary>
	private void Fill<T>(List<T> list)
	{
		bool flag = true;
		if (dataGridView1.Columns.Count <= 0)
		{
			flag = false;
		}
		dataGridView1.DataSource = new BindingList<T>(list);
		if (flag)
		{
			return;
		}
		PropertyInfo[] properties = typeof(T).GetProperties();
		if (properties == null)
		{
			return;
		}
		_entityCount = properties.Length;
		PropertyInfo[] array = properties;
		foreach (PropertyInfo propertyInfo in array)
		{
			object[] customAttributes = propertyInfo.GetCustomAttributes(inherit: false);
			if (customAttributes != null && customAttributes.Length != 0)
			{
				foreach (Model.PropertyAttribute propertyAttribute in customAttributes)
				{
					dataGridView1.Columns[propertyInfo.Name].HeaderCell.Value = getname(propertyAttribute.Name);
					dataGridView1.Columns[propertyInfo.Name].Width = propertyAttribute.Width;
					dataGridView1.Columns[propertyInfo.Name].DefaultCellStyle.Alignment = propertyAttribute.Alignment;
				}
			}
			else
			{
				dataGridView1.Columns[propertyInfo.Name].Visible = false;
			}
			if (Utility.LogonModel.user.flag_industry != 90 && (propertyInfo.Name == "color" || propertyInfo.Name == "size"))
			{
				dataGridView1.Columns[propertyInfo.Name].Visible = false;
			}
		}
		if (_reportColDetails == null || _reportColDetails.Count <= 0)
		{
			return;
		}
		// Entries are applied from the highest sort_id down; entries whose column no longer exists
		// are skipped.
		foreach (Model.ReportColDetail item in _reportColDetails.OrderByDescending((Model.ReportColDetail a) => a.sort_id))
		{
			if (dataGridView1.Columns[item.titlevalue] != null)
			{
				dataGridView1.Columns[item.titlevalue].Width = item.width;
				dataGridView1.Columns[item.titlevalue].DisplayIndex = item.sort_id;
			}
		}
	}

	private void btnExport_Click(object sender, EventArgs e)
	{
		Model.Enums.BmFunction function = Model.Enums.BmFunction.导出;
		BLL.GrantBLL grantBLL = new BLL.GrantBLL();
		Model.BaseResult baseResult = grantBLL.IsGrant(function);
		// A successful IsGrant result leads to the message path: its first message, or the default
		// text when that is empty, is shown and nothing is exported. Any other result exports.
		if (baseResult.Success)
		{
			using (Utility.Messages messages = new Utility.Messages((string.IsNullOrEmpty(baseResult.Message.FirstOrDefault()) || baseResult.Message.FirstOrDefault() == "") ? "您没有导出资料的权限" : baseResult.Message.FirstOrDefault(), single_button: true))
			{
				messages.ShowDialog();
			}
		}
		else
		{
			string title = "商品毛利报表";
			// Exports _list8, which holds only the page last loaded.
			ExportExcelNPOI(_list8, title);
		}
	}

	/// <summary>
	/// Writes visible columns as tab-separated lines with a header line first, in the system
	/// default ANSI encoding, then shows a success message even after a logged failure.
	/// </summary>
	private void ExportExcel(DataGridView myGrid, string title = "")
	{
		SaveFileDialog saveFileDialog = new SaveFileDialog();
		saveFileDialog.Filter = "Execl files (*.xls)|*.xls";
		saveFileDialog.FilterIndex = 0;
		saveFileDialog.RestoreDirectory = true;
		saveFileDialog.Title = "Export Excel File";
		saveFileDialog.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
		if (saveFileDialog.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		Stream stream = saveFileDialog.OpenFile();
		StreamWriter streamWriter = new StreamWriter(stream, Encoding.GetEncoding(0));
		string text = "";
		try
		{
			for (int i = 0; i < dataGridView1.ColumnCount; i++)
			{
				if (myGrid.Columns[i].Visible)
				{
					if (i > 0)
					{
						text += "\t";
					}
					text += myGrid.Columns[i].HeaderText;
				}
			}
			streamWriter.WriteLine(text);
			for (int j = 0; j < myGrid.Rows.Count; j++)
			{
				string text2 = "";
				if (j == myGrid.Rows.Count - 1 && myGrid.Columns.Count > 0)
				{
					// Overwrites the first cell of the grid's last row with the total marker
					// before it is written.
					myGrid.Rows[j].Cells[0].Value = "合计";
				}
				for (int k = 0; k < myGrid.Columns.Count; k++)
				{
					if (myGrid.Columns[k].Visible)
					{
						if (k > 0)
						{
							text2 += "\t";
						}
						text2 = text2 + (myGrid.Rows[j].Cells[k].Value ?? "");
					}
				}
				streamWriter.WriteLine(text2);
			}
			streamWriter.Close();
			stream.Close();
		}
		catch (Exception ex)
		{
			Log.Error(ex);
		}
		finally
		{
			streamWriter.Close();
			stream.Close();
		}
		new Utility.Messages("导出成功！", single_button: true).ShowDialog();
	}

	/// <summary>
	/// Hands the grid itself to the shared Excel helper once a file name is chosen.
	/// </summary>
	private void ExportExcelNPOI(DataGridView myGrid, string title = "")
	{
		SaveFileDialog saveFileDialog = new SaveFileDialog();
		saveFileDialog.Filter = "Execl files (*.xls)|*.xls";
		saveFileDialog.FilterIndex = 0;
		saveFileDialog.RestoreDirectory = true;
		saveFileDialog.Title = "Export Excel File";
		saveFileDialog.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
		if (saveFileDialog.ShowDialog() == DialogResult.OK)
		{
			Utility.Common.ExcelHelperForCs.ExportToExcel(myGrid, title, saveFileDialog.FileName);
			new Utility.Messages("导出成功！", single_button: true).ShowDialog();
		}
	}

	/// <summary>
	/// Builds a property-name-to-header map from each property's attribute; properties without an
	/// attribute are left out of the export. The grid header is set to the raw attribute name while
	/// doing so.
	/// </summary>
	private void ExportExcelNPOI<T>(List<T> data, string title = "") where T : class
	{
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		PropertyInfo[] properties = typeof(T).GetProperties();
		if (properties == null)
		{
			return;
		}
		PropertyInfo[] array = properties;
		foreach (PropertyInfo propertyInfo in array)
		{
			object[] customAttributes = propertyInfo.GetCustomAttributes(inherit: false);
			if (customAttributes != null && customAttributes.Length != 0)
			{
				foreach (Model.PropertyAttribute propertyAttribute in customAttributes)
				{
					dictionary.Add(propertyInfo.Name, getname(propertyAttribute.Name));
					dataGridView1.Columns[propertyInfo.Name].HeaderCell.Value = propertyAttribute.Name;
				}
			}
		}
		SaveFileDialog saveFileDialog = new SaveFileDialog();
		saveFileDialog.Filter = "Execl files (*.xls)|*.xls";
		saveFileDialog.FilterIndex = 0;
		saveFileDialog.RestoreDirectory = true;
		saveFileDialog.Title = "Export Excel File";
		saveFileDialog.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
		if (saveFileDialog.ShowDialog() == DialogResult.OK)
		{
			Utility.Common.ExcelHelperForCs.ExportToExcel(data, dictionary.ToList(), title, saveFileDialog.FileName);
			new Utility.Messages("导出成功！", single_button: true).ShowDialog();
		}
	}

	private void keyboard_Click(object sender, EventArgs e)
	{
		// Tracing from first = true: click 1 opens a keyboard; click 2 closes it and opens a fresh
		// one; click 3 only closes it; click 4 opens one again.
		foreach (Form openForm in Application.OpenForms)
		{
			if (openForm is Utility.FrmKeyboardNew)
			{
				openForm.Close();
				if (!first)
				{
					return;
				}
				first = false;
				break;
			}
		}
		frmKeyboard = new Utility.FrmKeyboardNew();
		frmKeyboard.StartPosition = FormStartPosition.Manual;
		// Centers the keyboard horizontally on this form and aligns its bottom with the form's
		// bottom edge.
		int x = (base.Width - frmKeyboard.Width) / 2 + base.Location.X;
		int y = base.Height - frmKeyboard.Height + base.Location.Y;
		frmKeyboard.Location = new Point(x, y);
		frmKeyboard.KeyboardStyle(false);
		frmKeyboard.Show();
		TopMost = false;
		frmKeyboard.TopMost = true;
		Focus();
	}

	/// <summary>
	/// Snapshots every column's name, display index and width into _reportColDetails on a pool
	/// thread; it neither writes the file nor sets isupdatelayout.
	/// </summary>
	private void xLabel1_Click(object sender, EventArgs e)
	{
		Task.Run(delegate
		{
			List<Model.ReportColDetail> list = new List<Model.ReportColDetail>();
			try
			{
				foreach (DataGridViewColumn column in dataGridView1.Columns)
				{
					string name = column.Name;
					int displayIndex = column.DisplayIndex;
					int width = column.Width;
					Model.ReportColDetail item = new Model.ReportColDetail
					{
						type = Name,
						titlevalue = name,
						sort_id = displayIndex,
						width = width
					};
					list.Add(item);
				}
				_reportColDetails = list;
				new Utility.Messages("保存成功！", single_button: true).ShowDialog();
			}
			catch (Exception ex)
			{
				Log.Info(ex.Message);
			}
		});
	}

	/// <summary>
	/// Restores the default layout: deletes the saved file under the application base directory,
	/// clears the saved entries, then reapplies attribute widths, headers and alignment with
	/// display indexes 0, 1, 2 in property order. The width changes raise the handlers attached
	/// after Fill, so updatetitle records them again.
	/// </summary>
	private void xLabel2_Click(object sender, EventArgs e)
	{
		string path = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + base.Text + ".json";
		if (File.Exists(path))
		{
			File.Delete(path);
		}
		_reportColDetails = new List<Model.ReportColDetail>();
		if (dataGridView1.Columns.Count <= 0)
		{
			return;
		}
		PropertyInfo[] properties = typeof(Model.SybbAdlModel).GetProperties();
		if (properties == null)
		{
			return;
		}
		int num = 0;
		_entityCount = properties.Length;
		PropertyInfo[] array = properties;
		foreach (PropertyInfo propertyInfo in array)
		{
			object[] customAttributes = propertyInfo.GetCustomAttributes(inherit: false);
			if (customAttributes != null && customAttributes.Length != 0)
			{
				foreach (Model.PropertyAttribute propertyAttribute in customAttributes)
				{
					dataGridView1.Columns[propertyInfo.Name].Width = propertyAttribute.Width;
					dataGridView1.Columns[propertyInfo.Name].DisplayIndex = num;
					dataGridView1.Columns[propertyInfo.Name].HeaderCell.Value = getname(propertyAttribute.Name);
					dataGridView1.Columns[propertyInfo.Name].DefaultCellStyle.Alignment = propertyAttribute.Alignment;
					num++;
				}
			}
			else
			{
				dataGridView1.Columns[propertyInfo.Name].Visible = false;
			}
		}
	}

	private void FrmSkhz_Adl_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Writes nothing when no entries exist or no change was recorded.
		if (_reportColDetails == null || _reportColDetails.Count() <= 0 || !isupdatelayout)
		{
			return;
		}
		List<Model.ReportColDetail> list = new List<Model.ReportColDetail>();
		try
		{
			// The file is rebuilt from the grid's current columns, not from the list, so it holds
			// every column, including hidden ones.
			foreach (DataGridViewColumn column in dataGridView1.Columns)
			{
				string name = column.Name;
				int displayIndex = column.DisplayIndex;
				int width = column.Width;
				Model.ReportColDetail item = new Model.ReportColDetail
				{
					type = Name,
					titlevalue = name,
					sort_id = displayIndex,
					width = width
				};
				list.Add(item);
			}
			_reportColDetails = list;
			string content = Utility.JsonConvert.SerializeObject(_reportColDetails, "");
			Utility.JsonUtil.Writejson("ReportLayout\\", base.Text + ".json", content);
		}
		catch (Exception ex)
		{
			Log.Info(ex.Message);
		}
	}

	private void ck_base_tj_scale_CheckedChanged(object sender, EventArgs e)
	{
		// Swaps the checkbox image to match its checked state.
		if (sender is CheckBox checkBox)
		{
			if (checkBox.Checked)
			{
				checkBox.Image = Properties.Resources.check_on;
			}
			else
			{
				checkBox.Image = Properties.Resources.check_off;
			}
		}
	}

	private void btn_print_Click(object sender, EventArgs e)
	{
	}

	private void DateTab_Click(object sender, EventArgs e)
	{
		DateTime dateTime = DateTime.Now;
		string type = "Today";
		// All three tabs go back to dark text before the chosen one turns white.
		Toweek.ForeColor = (Tomonth.ForeColor = (Today.ForeColor = Color.FromArgb(54, 54, 54)));
		if (sender.Equals(Today))
		{
			repDate.BackgroundImage = Properties.Resources.rep_date;
			type = "Today";
		}
		else if (sender.Equals(Toweek))
		{
			repDate.BackgroundImage = Properties.Resources.rep_date_2;
			type = "Week";
		}
		else if (sender.Equals(Tomonth))
		{
			repDate.BackgroundImage = Properties.Resources.rep_date_3;
			type = "Month";
		}
		((Label)sender).ForeColor = Color.White;
		// Start and end come from ReportBLL for the tab's period, stretched to 00:00:00 and
		// 23:59:59. A sender other than the three tabs keeps the Today period.
		date_b.Text = _reportBLL.GetTimeStartByType(type, dateTime).ToString("yyyy-MM-dd") + " 00:00:00";
		date_e.Text = _reportBLL.GetTimeEndByType(type, dateTime).ToString("yyyy-MM-dd") + " 23:59:59";
	}

	/// <summary>
	/// Depth-first: appends every item whose parent is pId to reList, then recurses into that
	/// item's own children, so all descendants end up in reList.
	/// </summary>
	private List<Model.Tb_Spfl> getChildList(string pId, List<Model.Tb_Spfl> reList, List<Model.Tb_Spfl> spflList)
	{
		foreach (Model.Tb_Spfl spfl in spflList)
		{
			if (spfl.id_father == pId)
			{
				reList.Add(spfl);
				if (ifChilds(spfl.id, spflList))
				{
					getChildList(spfl.id, reList, spflList);
				}
			}
		}
		return reList;
	}

	/// <summary>
	/// True as soon as any item names pId as its parent.
	/// </summary>
	private bool ifChilds(string pId, List<Model.Tb_Spfl> spflList)
	{
		bool result = false;
		foreach (Model.Tb_Spfl spfl in spflList)
		{
			if (spfl.id_father == pId)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// For "name:number" the number is compared with each pay's flag_type; "Cash:3" returns the
	/// name of the pay with flag_type 3, or "Cash" if none matches. Other names go through the
	/// language table.
	/// </summary>
	private string getname(string headercellname)
	{
		if (headercellname.Contains(":"))
		{
			string[] names = headercellname.Split(':');
			Model.Tb_Pay tb_Pay = pays.Where((Model.Tb_Pay a) => a.flag_type == Convert.ToInt32(names[1])).FirstOrDefault();
			if (tb_Pay != null)
			{
				return tb_Pay.mc;
			}
			return names[0];
		}
		return Utility.LangUtil.GetLanguageText(headercellname);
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
	/// Header docks at the top, footer at the bottom, and the grid body fills the rest.
	/// AllowUserToOrderColumns lets users drag columns, which feeds the display-order handler. The
	/// pager panel flows right to left.
	/// </summary>
	private void InitializeComponent()
	{
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
		this.body = new System.Windows.Forms.Panel();
		this.dataGridView1 = new System.Windows.Forms.DataGridView();
		this.header = new System.Windows.Forms.FlowLayoutPanel();
		this.repDate = new System.Windows.Forms.Panel();
		this.Tomonth = new System.Windows.Forms.Label();
		this.Toweek = new System.Windows.Forms.Label();
		this.Today = new System.Windows.Forms.Label();
		this.searchDate = new Utility.XPanel();
		this.date_e = new Utility.CustomDateTime();
		this.date_b = new Utility.CustomDateTime();
		this.dateline = new System.Windows.Forms.Label();
		this.btnSearch = new Utility.XLabel();
		this.xLabel2 = new Utility.XLabel();
		this.footer = new System.Windows.Forms.Panel();
		this.btn_print = new Utility.XLabel();
		this.keyboard = new System.Windows.Forms.Label();
		this.btnExport = new Utility.XLabel();
		this.aspNetPager = new System.Windows.Forms.FlowLayoutPanel();
		this.body.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
		this.header.SuspendLayout();
		this.repDate.SuspendLayout();
		this.searchDate.SuspendLayout();
		this.footer.SuspendLayout();
		base.SuspendLayout();
		this.body.Controls.Add(this.dataGridView1);
		this.body.Dock = System.Windows.Forms.DockStyle.Fill;
		this.body.Location = new System.Drawing.Point(0, 51);
		this.body.Name = "body";
		this.body.Size = new System.Drawing.Size(954, 612);
		this.body.TabIndex = 4;
		this.dataGridView1.AllowUserToAddRows = false;
		this.dataGridView1.AllowUserToOrderColumns = true;
		this.dataGridView1.AllowUserToResizeRows = false;
		this.dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
		this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
		dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
		dataGridViewCellStyle.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		dataGridViewCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		dataGridViewCellStyle.SelectionBackColor = System.Drawing.Color.White;
		dataGridViewCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
		this.dataGridView1.ColumnHeadersHeight = 42;
		this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
		dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
		dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(240, 245, 253);
		dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
		dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
		this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
		this.dataGridView1.EnableHeadersVisualStyles = false;
		this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(198, 206, 219);
		this.dataGridView1.Location = new System.Drawing.Point(15, 0);
		this.dataGridView1.Name = "dataGridView1";
		this.dataGridView1.ReadOnly = true;
		this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
		dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
		dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
		dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
		dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
		this.dataGridView1.RowHeadersVisible = false;
		dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
		this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
		this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.dataGridView1.RowTemplate.Height = 42;
		this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.dataGridView1.Size = new System.Drawing.Size(924, 612);
		this.dataGridView1.TabIndex = 0;
		this.header.AutoScroll = true;
		this.header.AutoSize = true;
		this.header.Controls.Add(this.repDate);
		this.header.Controls.Add(this.searchDate);
		this.header.Controls.Add(this.btnSearch);
		this.header.Controls.Add(this.xLabel2);
		this.header.Dock = System.Windows.Forms.DockStyle.Top;
		this.header.Location = new System.Drawing.Point(0, 0);
		this.header.Name = "header";
		this.header.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
		this.header.Size = new System.Drawing.Size(954, 51);
		this.header.TabIndex = 3;
		this.repDate.BackgroundImage = UI.Properties.Resources.rep_date;
		this.repDate.Controls.Add(this.Tomonth);
		this.repDate.Controls.Add(this.Toweek);
		this.repDate.Controls.Add(this.Today);
		this.repDate.Location = new System.Drawing.Point(10, 9);
		this.repDate.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
		this.repDate.Name = "repDate";
		this.repDate.Size = new System.Drawing.Size(189, 42);
		this.repDate.TabIndex = 12;
		this.Tomonth.BackColor = System.Drawing.Color.Transparent;
		this.Tomonth.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.Tomonth.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
		this.Tomonth.Location = new System.Drawing.Point(126, 0);
		this.Tomonth.Name = "Tomonth";
		this.Tomonth.Size = new System.Drawing.Size(63, 42);
		this.Tomonth.TabIndex = 1;
		this.Tomonth.Text = "本月";
		this.Tomonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.Tomonth.Click += new System.EventHandler(DateTab_Click);
		this.Toweek.BackColor = System.Drawing.Color.Transparent;
		this.Toweek.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.Toweek.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
		this.Toweek.Location = new System.Drawing.Point(63, 0);
		this.Toweek.Name = "Toweek";
		this.Toweek.Size = new System.Drawing.Size(63, 42);
		this.Toweek.TabIndex = 1;
		this.Toweek.Text = "本周";
		this.Toweek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.Toweek.Click += new System.EventHandler(DateTab_Click);
		this.Today.BackColor = System.Drawing.Color.Transparent;
		this.Today.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.Today.ForeColor = System.Drawing.Color.White;
		this.Today.Location = new System.Drawing.Point(0, 0);
		this.Today.Name = "Today";
		this.Today.Size = new System.Drawing.Size(63, 42);
		this.Today.TabIndex = 1;
		this.Today.Text = "今日";
		this.Today.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.Today.Click += new System.EventHandler(DateTab_Click);
		this.searchDate._BackColor = System.Drawing.Color.White;
		this.searchDate._Border = 1;
		this.searchDate._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
		this.searchDate._Radius = 8;
		this.searchDate.Controls.Add(this.date_e);
		this.searchDate.Controls.Add(this.date_b);
		this.searchDate.Controls.Add(this.dateline);
		this.searchDate.Location = new System.Drawing.Point(204, 9);
		this.searchDate.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
		this.searchDate.Name = "searchDate";
		this.searchDate.Size = new System.Drawing.Size(394, 42);
		this.searchDate.TabIndex = 13;
		this.date_e.CalendarFont = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.date_e.CustomFormat = "yyyy-MM-dd HH:mm:ss";
		this.date_e.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.date_e.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
		this.date_e.Location = new System.Drawing.Point(212, 8);
		this.date_e.Name = "date_e";
		this.date_e.Size = new System.Drawing.Size(173, 26);
		this.date_e.TabIndex = 1;
		this.date_b.CalendarFont = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.date_b.CustomFormat = "yyyy-MM-dd HH:mm:ss";
		this.date_b.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.date_b.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
		this.date_b.Location = new System.Drawing.Point(2, 8);
		this.date_b.Name = "date_b";
		this.date_b.Size = new System.Drawing.Size(173, 26);
		this.date_b.TabIndex = 1;
		this.dateline.AutoSize = true;
		this.dateline.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.dateline.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
		this.dateline.Location = new System.Drawing.Point(182, 11);
		this.dateline.Name = "dateline";
		this.dateline.Size = new System.Drawing.Size(23, 20);
		this.dateline.TabIndex = 1;
		this.dateline.Text = "至";
		this.dateline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnSearch._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
		this.btnSearch._Border = 0;
		this.btnSearch._BorderColor = System.Drawing.Color.White;
		this.btnSearch._ForeColor = System.Drawing.Color.White;
		this.btnSearch._Radius = 12;
		this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.btnSearch.ForeColor = System.Drawing.Color.White;
		this.btnSearch.Location = new System.Drawing.Point(603, 9);
		this.btnSearch.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
		this.btnSearch.Name = "btnSearch";
		this.btnSearch.Size = new System.Drawing.Size(72, 42);
		this.btnSearch.TabIndex = 1;
		this.btnSearch.Text = "查询";
		this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.btnSearch.Click += new System.EventHandler(btnSearch_Click);
		this.xLabel2._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
		this.xLabel2._Border = 0;
		this.xLabel2._BorderColor = System.Drawing.Color.White;
		this.xLabel2._ForeColor = System.Drawing.Color.White;
		this.xLabel2._Radius = 12;
		this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.xLabel2.ForeColor = System.Drawing.Color.White;
		this.xLabel2.Location = new System.Drawing.Point(680, 9);
		this.xLabel2.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
		this.xLabel2.Name = "xLabel2";
		this.xLabel2.Size = new System.Drawing.Size(98, 42);
		this.xLabel2.TabIndex = 11;
		this.xLabel2.Text = "恢复默认布局";
		this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.xLabel2.Click += new System.EventHandler(xLabel2_Click);
		this.footer.BackColor = System.Drawing.Color.White;
		this.footer.Controls.Add(this.btn_print);
		this.footer.Controls.Add(this.keyboard);
		this.footer.Controls.Add(this.btnExport);
		this.footer.Controls.Add(this.aspNetPager);
		this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.footer.Location = new System.Drawing.Point(0, 663);
		this.footer.Name = "footer";
		this.footer.Size = new System.Drawing.Size(954, 60);
		this.footer.TabIndex = 1;
		this.btn_print._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
		this.btn_print._Border = 0;
		this.btn_print._BorderColor = System.Drawing.Color.White;
		this.btn_print._ForeColor = System.Drawing.Color.White;
		this.btn_print._Radius = 12;
		this.btn_print.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.btn_print.ForeColor = System.Drawing.Color.White;
		this.btn_print.Location = new System.Drawing.Point(156, 9);
		this.btn_print.Name = "btn_print";
		this.btn_print.Size = new System.Drawing.Size(120, 42);
		this.btn_print.TabIndex = 26;
		this.btn_print.Text = "打印";
		this.btn_print.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.btn_print.Click += new System.EventHandler(btn_print_Click);
		this.keyboard.BackColor = System.Drawing.Color.Transparent;
		this.keyboard.Image = UI.Properties.Resources.keyboard_sx;
		this.keyboard.Location = new System.Drawing.Point(161, 21);
		this.keyboard.Name = "keyboard";
		this.keyboard.Size = new System.Drawing.Size(50, 30);
		this.keyboard.TabIndex = 24;
		this.keyboard.Click += new System.EventHandler(keyboard_Click);
		this.btnExport._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
		this.btnExport._Border = 0;
		this.btnExport._BorderColor = System.Drawing.Color.White;
		this.btnExport._ForeColor = System.Drawing.Color.White;
		this.btnExport._Radius = 12;
		this.btnExport.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.btnExport.ForeColor = System.Drawing.Color.White;
		this.btnExport.Location = new System.Drawing.Point(15, 9);
		this.btnExport.Name = "btnExport";
		this.btnExport.Size = new System.Drawing.Size(120, 42);
		this.btnExport.TabIndex = 1;
		this.btnExport.Text = "导出";
		this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.btnExport.Click += new System.EventHandler(btnExport_Click);
		this.aspNetPager.BackColor = System.Drawing.Color.Transparent;
		this.aspNetPager.Dock = System.Windows.Forms.DockStyle.Fill;
		this.aspNetPager.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
		this.aspNetPager.Location = new System.Drawing.Point(0, 0);
		this.aspNetPager.Name = "aspNetPager";
		this.aspNetPager.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.aspNetPager.Size = new System.Drawing.Size(954, 60);
		this.aspNetPager.TabIndex = 1;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoScroll = true;
		this.BackColor = System.Drawing.Color.White;
		base.ClientSize = new System.Drawing.Size(954, 723);
		base.Controls.Add(this.body);
		base.Controls.Add(this.header);
		base.Controls.Add(this.footer);
		base.Name = "FrmSkhz_Adl";
		this.Text = "商品库存查询";
		base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FrmSkhz_Adl_FormClosing);
		base.Load += new System.EventHandler(FrmSkhz_Adl_Load);
		this.body.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
		this.header.ResumeLayout(false);
		this.repDate.ResumeLayout(false);
		this.searchDate.ResumeLayout(false);
		this.searchDate.PerformLayout();
		this.footer.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
}
