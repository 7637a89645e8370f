/*
 * Prints item price labels with System.Drawing.Printing. The constructor takes the items and an
 * optional label format; without a format it falls back to print config "400" for the template and
 * a default print_count. print() calls ParamInit, which builds the expression parameters, sizes a
 * custom paper for the label grid, picks the printer and attaches PrintDocument_PrintPage. Each
 * PrintPage call fills up to Column_num × Row_num grid slots, drawing barcodes as images and other
 * fields as text, and moves the shared index i forward until every item is drawn.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Drawing.Printing;
using System.Windows.Forms;
using Utility;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using static Model.Enums;

namespace BLL
{
    /// <summary>
    /// The field i is the cursor into _print_items. It keeps its value across PrintPage calls, so
    /// each page continues where the last one stopped.
    /// </summary>
    public class PrinterLableBLL : BaseBLL
    {
        Tb_ShopspBLL tb_ShopspBLL = new Tb_ShopspBLL();
        Ts_Print_ConfigBLL _ConfigBLL = new Ts_Print_ConfigBLL();

        Ts_LabelFormatBLL ts_LabelFormatBLL = new Ts_LabelFormatBLL();

        private List<Tb_Shopsp_Query> _print_items = new List<Tb_Shopsp_Query>();

        /// <summary>
        /// Holds the item being drawn. PrintPage overwrites it from _print_items[i] for every
        /// field.
        /// </summary>
        private Tb_Shopsp_Query _print_item = new Tb_Shopsp_Query();

        private Model.Ts_LabelFormat _labelformat;

        private PrintDocument _doc = new PrintDocument();
        /// <summary>
        /// Parameters handed to ConvertForamt when a field expression is turned into text. They are
        /// set in ParamInit, which must run before printing.
        /// </summary>
        private ParameterModel _local;
        private int i = 0;

        public PrinterLableBLL(List<Tb_Shopsp_Query> print_items, Model.Ts_LabelFormat labelformat = null)
        {
            _print_items = print_items;
            _labelformat = labelformat;
            if (_labelformat == null)//如果没收到标签格式则读取商品打印的配置默认格式
            {
                // Config record "400" is the label-printing setup. ParamInit reads the same record
                // again for printer name and style.
                var item = _ConfigBLL.Get(e => e.id == "400").FirstOrDefault();
                // If the record is missing or has an empty template, _labelformat stays null and
                // ParamInit later returns false.
                if (item != null && item.id_template != "")
                {
                    //默认打印份数
                    foreach (var data in _print_items)
                    {
                        // Only items whose print_count is 0 take the configured default; a nonzero
                        // count is kept.
                        if (data.print_count == 0)
                        {
                            data.print_count = item.print_count;
                        }
                    }
                    //获取页面配置的默认标签格式
                    _labelformat = ts_LabelFormatBLL.GetItemById(item.id_template);
                }
            }
        }


        /// <summary>
        /// 初始化模版
        /// </summary>
        /// <returns></returns>
        private bool ParamInit()
        {
            #region 初始化表达式转换参数

            // print() returns false without touching the printer.
            if (_labelformat == null)
            {
                Log.Info("未配置标签打印");
                return false;
            }
            //表达式转换参数
            var locals = new Ts_LocalBLL().Get();
            var dzc_code = locals.FirstOrDefault(t => t.bm == "dzc_code")?.value;
            // The shop name comes from the logged-in shop, else from the shop table.
            var mc_shop = LogonModel.shop?.mc ?? new Tb_ShopBLL().GetItem()?.mc;
            var bm_user = LogonModel.user?.name;
            var unit_type = locals.FirstOrDefault(t => t.bm == "unit_type")?.value;
            var cc_unit_type = locals.FirstOrDefault(t => t.bm == "cc_unit_type")?.value;
            _local = new ParameterModel
            {
                dzc_code = dzc_code,
                mc_shop = mc_shop,
                bm_user = bm_user,
                dj_digit = 2,
                unit_type = unit_type,
                cc_unit_type = cc_unit_type
            };

            #endregion

            #region <<标签打印机纸张设置 >>

            // A failed TryParse leaves 0. Convert.ToInt32 on a decimal rounds to nearest with ties
            // to even, so 40.5 becomes 40.
            decimal.TryParse(_labelformat.Width, out decimal width_value);
            decimal.TryParse(_labelformat.Height, out decimal height_value);
            int width = Convert.ToInt32(width_value);
            int height = Convert.ToInt32(height_value);
            int.TryParse(_labelformat.Left_margin, out int left_margin);//左边距
            int.TryParse(_labelformat.Right_margin, out int right_margin);//右边距
            int.TryParse(_labelformat.Top_margin, out int top_margin);//上边距
            int.TryParse(_labelformat.Bottom_margin, out int bottom_margin);

            var _PrinterName = _doc.PrinterSettings.PrinterName;
            // Unlike the TryParse calls above, these conversions throw on text that isn't a
            // number, and neither ParamInit nor print catches it.
            int column = Convert.ToInt32(Convert.ToDecimal(_labelformat.Column_num));//纵向的标签数量
            int rows = Convert.ToInt32(Convert.ToDecimal(_labelformat.Row_num));      //横向的标签数量
            var newwidth = width;
            var newheight = height;
            //如果排版格式大于1 则需要计算标签间距
            if (column > 1 || rows > 1)
            {
                int column_spacing = Convert.ToInt32(Convert.ToDecimal(_labelformat.Column_spacing)); //标签列间距
                int row_spacing = Convert.ToInt32(Convert.ToDecimal(_labelformat.Row_spacing));       //标签行间距
                // The spacing and the one-unit offset are added once per gap between labels. With
                // width 40, column 3 and spacing 2, the paper width is 126.
                newwidth = width * column + (column - 1) * (column_spacing + 1); //宽度 = 标签宽 * 标签数量 + 标签间距
                newheight = height * rows + (rows - 1) * (row_spacing + 1);    //高度 = 标签高 * 标签数量 + 标签间距
            }

            #region 标签打印机设置

            // Reloads config "400" for printer name and style.
            Ts_Print_Config printitem = (new Ts_Print_ConfigBLL().GetList()).Where(a => a.id == "400").FirstOrDefault();
            string printername = printitem?.printername;
            // print() then returns false and nothing is sent to the printer.
            if (printitem?.style == "0")//如果是windows系统打印函数则终止执行
            {
                return false;
            }
            // Without a configured name, the PrintDocument's default printer is kept.
            if (!string.IsNullOrEmpty(printername)) //如果配置了标签打印机则替换第三方标签打印机
            {
                _PrinterName = printername;
            }

            #endregion

            // PaperSize and Margins take hundredths of an inch, so the label format's sizes are
            // used in that unit.
            _doc.DefaultPageSettings.PaperSize = new PaperSize("Custum", newwidth, newheight);//打印数据设置
            _doc.PrinterSettings.PrinterName = _PrinterName;
            // The document name becomes the printer's maximum copy count as text.
            _doc.DocumentName = _doc.PrinterSettings.MaximumCopies.ToString();//票据头信息
            // StandardPrintController prints without showing a progress dialog.
            _doc.PrintController = new StandardPrintController();//设置打印为直接打印
            _doc.OriginAtMargins = true;//根据打印机默认左上角垂直向下偏移x像素,水平向右偏移y像素
            _doc.DefaultPageSettings.Margins = new Margins(left_margin, right_margin, top_margin, bottom_margin);//左上右下
            // Removing before adding keeps a single handler if ParamInit runs again on this
            // instance, so pages are not drawn twice.
            _doc.PrintPage -= new PrintPageEventHandler(PrintDocument_PrintPage);
            _doc.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);

            #endregion
            return true;
        }


        #region << 商品价签打印函数 >>

        /// <summary>
        /// 打印函数
        /// </summary>
        /// <returns></returns>
        public bool print()
        {
            // ParamInit also attaches the PrintPage handler, so it must come first.
            if (!ParamInit())
            {
                return false;
            }
            if (_print_items == null)
            {
                Log.Info("打印商品数据为null则不打印");
                return false;
            }
            try
            {
                // Print raises PrintPage repeatedly until HasMorePages is false. Only an invalid
                // printer maps to false here; errors inside PrintPage are logged there and do not
                // reach this call.
                _doc.Print();
            }
            catch (InvalidPrinterException)
            {
                return false;
            }
            Log.Info("打印结束");
            return true;
        }
        /// <summary>
        /// 生成打印数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                Log.Info("生成打印数据开始");
                // Here a non-numeric size throws and lands in the catch below, ending the job.
                int width = Convert.ToInt32(Convert.ToDecimal(_labelformat.Width));
                int height = Convert.ToInt32(Convert.ToDecimal(_labelformat.Height));
                int column = Convert.ToInt32(Convert.ToDecimal(_labelformat.Column_num)); //列标签数
                int row = Convert.ToInt32(Convert.ToDecimal(_labelformat.Row_num));       //行标签数
                int lablenum = column * row;                                                //标签总数
                int column_spacing = Convert.ToInt32(Convert.ToDecimal(_labelformat.Column_spacing)); //列间距
                int row_spacing = Convert.ToInt32(Convert.ToDecimal(_labelformat.Row_spacing));       //行间距
                decimal.TryParse(_labelformat.UnitConvert, out decimal UnitConvert); //单价单位换算
                // Slots are numbered row by row. With column 3, slot 4 is column 1 of row 1.
                for (int systeridx = 0; systeridx < lablenum; systeridx++)
                {
                    // The design is deserialized again for each slot, giving fresh objects, so the
                    // height change made for rotated barcodes does not carry into the next label.
                    List<Ts_LabelAttribute> data = _labelformat.Designfile.DeserializeObject<List<Ts_LabelAttribute>>();
                    // When items run out mid-page, the remaining slots stay blank.
                    if (i >= _print_items.Count())//文件指针判定为大于文件行数终止打印
                    {
                        break;
                    }
                    // Each gap adds the spacing plus one unit, matching the paper size in
                    // ParamInit. With width 40, spacing 2, slot 4 gives x = 1 + 1 × 42 = 43; with
                    // height 30, row spacing 2, y = 1 + 32 = 33.
                    int xposition = (systeridx % column) + (systeridx % column) * (width + Convert.ToInt32(column_spacing)); //X坐标 = 系统内部坐标偏移量  + 标签宽度+标签列间距
                    int yposition = (systeridx / column) + (systeridx / column) * (height + Convert.ToInt32(row_spacing));//Y坐标 = 系统内部坐标偏移量  + 标签高度+标签行间距
                    foreach (Ts_LabelAttribute ts in data)//打印字段参数
                    {
                        #region 标签字段相关的参数

                        Graphics g = e.Graphics;
                        g.InterpolationMode = InterpolationMode.NearestNeighbor;
                        g.PixelOffsetMode = PixelOffsetMode.Half;
                        g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        // Every field in this slot reads the same item; i changes only after the
                        // slot is done.
                        _print_item = _print_items[i];

                        #endregion
                        // Any field name containing "barcode" is drawn as an image rather than
                        // text.
                        if (ts.LabelField != null && ts.LabelField.Contains("barcode"))//商品条码转换器
                        {
                            //一维码大小设置
                            if (ts.Angle == 90 || ts.Angle == 270)//为兼容标签打印机横竖打印
                            {
                                // For 90 or 270 degrees the box passed to the builder gets equal
                                // width and height.
                                ts.Height = ts.Width;
                            }
                            string barcode = tb_ShopspBLL.GetBarcode(_print_item);
                            // The barcode is placed at the field position plus the slot offset, at
                            // the image's own size.
                            Image barcodeImage = Utility.BarcodeUtil.Builder((Model.Enums.NType)ts.BarcodeFormat, barcode, ts.Width, ts.Height, ts.Angle, imgMargin: 4, scaleFactor: 1);
                            g.DrawImage(barcodeImage, ts.X + xposition, ts.Y + yposition);
                            // Skips the text drawing below.
                            continue;
                        }
                        else
                        {
                            string labelvalue = string.Empty;
                            if (string.IsNullOrEmpty(ts.LabelField))
                            {
                                // An empty field means fixed text, so the label name itself is
                                // printed.
                                labelvalue = ts.LabelName; //如果字段为空则为单纯文字模式，则把标签名称填充到字段中打印
                            }
                            else
                            {
                                labelvalue = ts_LabelFormatBLL.ConvertForamt(ts.LabelField, _print_item, _local);//获取字段对应值
                            }
                            #region 标签字段对应字体格式
                            FontStyle fontStyel;// 字体魔术格式表达式
                            // Only "1" gives bold; any other value, null included, is regular.
                            if (ts.FontStyle == "1")
                            {
                                fontStyel = FontStyle.Bold;
                            }
                            else
                            {
                                fontStyel = FontStyle.Regular;
                            }

                            StringFormat sf = new StringFormat()  //标签水平对齐方式
                            {
                                Alignment = ts.TextAlign == 1 ? StringAlignment.Near : (ts.TextAlign == 2 ? StringAlignment.Far : StringAlignment.Center),
                                LineAlignment = StringAlignment.Near  //标签垂直对齐方式
                            };
                            #endregion

                            using (SolidBrush br = new SolidBrush(Color.Black))
                            {
                                /* 使用绘制文字函数大方法绘制字段
                                 * g.DrawString(需要绘制的字段值string 字段格式Font 字体颜色 标签元素坐标X+偏移X 标签元素坐标Y+偏移Y 标签宽度 标签高度 字段Stringformat格式);
                                 */
                                g.DrawString(labelvalue, new Font(new FontFamily(ts.FontFamily), ts.FontSize, fontStyel, GraphicsUnit.Pixel), br, new Rectangle(ts.X + xposition, ts.Y + yposition, ts.Width, ts.Height), sf);
                            }

                        }
                    }
                    // One item is used per slot, after all its fields are drawn.
                    i++;
                }
                //文件指针判定为最后值则终止打印 最后本批次打印完成
                if (i == _print_items.Count())
                {
                    e.HasMorePages = false;
                }
                else //本批次没有打印完
                {
                    e.HasMorePages = true;
                }
                Log.Info("生成打印数据结束");
            }
            catch (Exception ex)
            {
                // The exception is only logged. HasMorePages keeps its default of false, so
                // printing stops after this page and print() still returns true.
                Log.Error("打印出错：" + ex);
            }
        }

        #endregion
    }
}
