/*
 * Lays out a receipt as a list of drawing closures, each fixed at the position that was current
 * when it was added, and then replays them on printer pages or on a bitmap. Items added between
 * two NewRow calls share one row top and can sit side by side by column fraction. The row takes
 * the height of its tallest item, and NewRow moves the top down by that height. Finish or
 * FinishImage comes last, and content added after the final NewRow still counts toward the height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;

namespace Utility
{
    /// <summary>
    /// 驱动打印：按行排版文字、虚线和图片，Finish 时通过打印机驱动打印，FinishImage 时输出为图片。
    /// 坐标单位为 1/100 英寸（打印机默认单位，图片按 100 DPI 输出）。
    /// </summary>
    public class Printer : IPrinter
    {
        /// <summary>
        /// 打印机名称
        /// </summary>
        protected readonly string _printerName;
        /// <summary>
        /// 纸宽（1/100英寸）
        /// </summary>
        protected readonly float _paperWidth;
        /// <summary>
        /// 单页最大长度（1/100英寸）
        /// </summary>
        protected readonly int _pageHeight;
        /// <summary>
        /// 默认字体
        /// </summary>
        protected readonly string _fontName;

        /// <summary>
        /// 已排版的绘制动作
        /// </summary>
        private readonly List<Action<Graphics>> _actions = new List<Action<Graphics>>();
        /// <summary>
        /// 当前行顶部位置
        /// </summary>
        private float _top;
        /// <summary>
        /// 当前行高度
        /// </summary>
        private float _rowHeight;
        /// <summary>
        /// 量取文字尺寸用
        /// </summary>
        private readonly Bitmap _measureBitmap;
        /// <summary>
        /// Pixel units on a 100 DPI bitmap make every font height and text measurement come out in
        /// hundredths of an inch, the layout's unit.
        /// </summary>
        private readonly Graphics _measure;

        /// <param name="printerName">打印机名称</param>
        /// <param name="width">纸宽（毫米）</param>
        /// <param name="height">单页最大长度（1/100英寸）</param>
        /// <param name="fontName">默认字体</param>
        public Printer(string printerName, double width, int height, string fontName = "宋体")
        {
            _printerName = printerName;
            // 毫米换算为 1/100 英寸
            _paperWidth = (float)(width * 3.937);
            // A zero or negative height falls back to 10000, that is 100 inches per page.
            _pageHeight = height > 0 ? height : 10000;
            _fontName = string.IsNullOrEmpty(fontName) ? "宋体" : fontName;
            _measureBitmap = new Bitmap(1, 1);
            _measureBitmap.SetResolution(100, 100);
            _measure = Graphics.FromImage(_measureBitmap);
            _measure.PageUnit = GraphicsUnit.Pixel;
        }

        /// <summary>
        /// 已排版内容的总高度
        /// </summary>
        protected float ContentHeight => _top + _rowHeight;

        /// <summary>
        /// 纸宽（1/100英寸）
        /// </summary>
        protected float PaperWidth => _paperWidth;

        private Font CreateFont(int fontSize, bool bold, string fontFamily, FontStyle fontstyle)
        {
            FontStyle style = fontstyle | (bold ? FontStyle.Bold : FontStyle.Regular);
            // A size of zero or less becomes 9 point and an empty family becomes the default font;
            // bold is OR-ed into the given style.
            return new Font(string.IsNullOrEmpty(fontFamily) ? _fontName : fontFamily, fontSize > 0 ? fontSize : 9, style, GraphicsUnit.Point);
        }

        private static StringFormat CreateFormat(StringAlignment alignment, bool is_new_line)
        {
            StringFormat format = new StringFormat(StringFormat.GenericTypographic) { Alignment = alignment, LineAlignment = StringAlignment.Near };
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            if (!is_new_line)
            {
                // Without wrapping, text longer than the width is cut off at the edge of the
                // layout rectangle instead of going to a second line.
                format.FormatFlags |= StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.None;
            }
            return format;
        }

        private void Fit(float height)
        {
            // A row grows to its tallest item and does not shrink until NewRow.
            if (height > _rowHeight)
            {
                _rowHeight = height;
            }
        }

        /// <summary>
        /// 结束当前行，空行按 9 号字的行高空出
        /// </summary>
        public void NewRow()
        {
            // An empty row still advances by one 9-point line, so consecutive NewRow calls leave
            // blank space.
            if (_rowHeight <= 0)
            {
                using (Font font = CreateFont(9, false, null, FontStyle.Regular))
                {
                    _rowHeight = font.GetHeight(_measure);
                }
            }
            _top += _rowHeight;
            _rowHeight = 0;
        }

        /// <summary>
        /// 打印文本
        /// </summary>
        /// <param name="content">打印内容</param>
        /// <param name="fontSize">字号（磅）</param>
        /// <param name="alignment">对齐方式</param>
        /// <param name="width">占纸宽的比例</param>
        /// <param name="column">左起位置占纸宽的比例</param>
        /// <param name="bold">粗体</param>
        /// <param name="is_new_line">超宽时是否换行</param>
        /// <param name="strFontFamily">字体，空为默认字体</param>
        /// <param name="fontstyle">字形</param>
        public void PrintText(string content, int fontSize = 9, StringAlignment alignment = StringAlignment.Near, float width = 1, float column = 0, bool bold = false, bool is_new_line = true, string strFontFamily = "", FontStyle fontstyle = FontStyle.Regular)
        {
            content = content ?? "";
            // Column and width are fractions of the paper: on 228.3 paper, column 0.5 and width
            // 0.6 give x 114.15 and w = min(136.98, 114.15) = 114.15, so the text never runs past
            // the right edge.
            float x = Math.Max(0, Math.Min(column, 1)) * _paperWidth;
            float w = Math.Min(width * _paperWidth, _paperWidth - x);
            // Column 1 or more leaves no room, and the text is dropped without changing the row.
            if (w <= 0)
            {
                return;
            }
            Font font = CreateFont(fontSize, bold, strFontFamily, fontstyle);
            StringFormat format = CreateFormat(alignment, is_new_line);
            // Wrapping text is measured against the available width with an effectively unlimited
            // height, while non-wrapping text takes one line's height; either way the result is at
            // least one line.
            float h = is_new_line ? _measure.MeasureString(content, font, new SizeF(w, 100000), format).Height : font.GetHeight(_measure);
            h = Math.Max(h, font.GetHeight(_measure));
            // The current top is copied now, because _top will have moved on by the time the
            // closure runs at print time.
            float top = _top;
            _actions.Add(g => g.DrawString(content, font, Brushes.Black, new RectangleF(x, top, w, h + 1), format));
            Fit(h);
        }

        /// <summary>
        /// 打印整行文本
        /// </summary>
        public void PrintText(string content, int fontSize, StringAlignment alignment, bool bold)
        {
            PrintText(content, fontSize, alignment, 1, 0, bold);
        }

        /// <summary>
        /// 打印虚线
        /// </summary>
        public void PrintLine(int fontSize = 9)
        {
            float h;
            using (Font font = CreateFont(fontSize, false, null, FontStyle.Regular))
            {
                h = font.GetHeight(_measure);
            }
            // The dash runs across the full paper width at the middle of one line of the given
            // font size, and the row grows by that line height.
            float y = _top + h / 2;
            float w = _paperWidth;
            _actions.Add(g =>
            {
                using (Pen pen = new Pen(Color.Black, 1) { DashStyle = DashStyle.Dash })
                {
                    g.DrawLine(pen, 0, y, w, y);
                }
            });
            Fit(h);
        }

        /// <summary>
        /// 打印图片
        /// </summary>
        /// <param name="image">图像源数据</param>
        /// <param name="stringAlignment">向左，向中，向右</param>
        public void PrintImage(Image image, StringAlignment stringAlignment = StringAlignment.Near, int width = 0, int height = 0)
        {
            if (image == null)
            {
                return;
            }
            // Center and Far place the image by its scaled width: on 228.3 paper, a 100-wide image
            // centred gets x 64.15.
            SizeF size = ImageSize(image, width, height);
            float x = 0;
            if (stringAlignment == StringAlignment.Center)
                x = (_paperWidth - size.Width) / 2;
            else if (stringAlignment == StringAlignment.Far)
                x = _paperWidth - size.Width;
            AddImage(image, Math.Max(0, x), size);
        }

        /// <summary>
        /// 打印图片
        /// </summary>
        /// <param name="image">图像源数据</param>
        /// <param name="offset">左起位置</param>
        public void PrintImage(Image image, int offset = 0, int width = 0, int height = 0)
        {
            if (image == null)
            {
                return;
            }
            // The offset is in hundredths of an inch from the left edge, and a negative offset
            // becomes 0.
            AddImage(image, Math.Max(0, offset), ImageSize(image, width, height));
        }

        /// <summary>
        /// 图片尺寸：未指定时取原图尺寸，超出纸宽时按比例缩到纸宽
        /// </summary>
        private SizeF ImageSize(Image image, int width, int height)
        {
            // Image pixels are taken as hundredths of an inch. Only the width is checked: a
            // 400x200 image on 228.3 paper becomes 228.3 x 114.15, while a given width with no
            // height keeps the image's own height.
            float w = width > 0 ? width : image.Width;
            float h = height > 0 ? height : image.Height;
            if (w > _paperWidth)
            {
                h = h * _paperWidth / w;
                w = _paperWidth;
            }
            return new SizeF(w, h);
        }

        private void AddImage(Image image, float x, SizeF size)
        {
            // 调用方可能随后释放图片，这里留一份副本
            Image copy = new Bitmap(image);
            // Like text, the image is pinned to the current row top and makes the row at least as
            // tall as the image.
            float top = _top;
            _actions.Add(g => g.DrawImage(copy, x, top, size.Width, size.Height));
            Fit(size.Height);
        }

        /// <summary>
        /// 把已排版的内容画到 Graphics 上
        /// </summary>
        protected void Draw(Graphics g)
        {
            // Actions run in the order they were added, so later items draw over earlier ones
            // where they overlap.
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            foreach (var action in _actions)
            {
                action(g);
            }
        }

        /// <summary>
        /// 把已排版的内容画成 100 DPI 的白底图片
        /// </summary>
        protected Bitmap Render()
        {
            // Width and height round up so the last partial unit of content is kept, with at least
            // one pixel in each direction.
            int w = Math.Max(1, (int)Math.Ceiling(_paperWidth));
            int h = Math.Max(1, (int)Math.Ceiling(ContentHeight));
            Bitmap bitmap = new Bitmap(w, h);
            bitmap.SetResolution(100, 100);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.PageUnit = GraphicsUnit.Pixel;
                g.Clear(Color.White);
                Draw(g);
            }
            return bitmap;
        }

        /// <summary>
        /// 结束并通过打印机驱动打印，超过单页长度时分页
        /// </summary>
        public virtual void Finish(string p = "")
        {
            float total = ContentHeight;
            // A page is the content height plus 10, capped at the page limit: 250 of content
            // prints on one 260-high page, while 25000 with a 10000 limit prints pages starting at
            // 0, 10000 and 20000.
            int pageHeight = (int)Math.Ceiling(Math.Min(total + 10, _pageHeight));
            float printed = 0;
            using (PrintDocument doc = new PrintDocument())
            {
                if (!string.IsNullOrEmpty(_printerName))
                {
                    doc.PrinterSettings.PrinterName = _printerName;
                }
                doc.PrintController = new StandardPrintController();
                doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                // Zero margins and a custom paper size make each page exactly the paper width by
                // one page length.
                doc.DefaultPageSettings.PaperSize = new PaperSize("Receipt", (int)Math.Ceiling(_paperWidth), Math.Max(pageHeight, 1));
                doc.PrintPage += (sender, e) =>
                {
                    // On a printer, Display units are hundredths of an inch, which matches the
                    // layout.
                    e.Graphics.PageUnit = GraphicsUnit.Display;
                    // Shifting up by what earlier pages printed brings the next slice to the top
                    // of the page. Everything is drawn each time, and whatever falls outside the
                    // page is not printed.
                    e.Graphics.TranslateTransform(0, -printed);
                    Draw(e.Graphics);
                    printed += pageHeight;
                    e.HasMorePages = printed < total;
                };
                doc.Print();
            }
        }

        /// <summary>
        /// 结束并输出为图片：程序目录 wxticketpic\单号.png
        /// </summary>
        public virtual void FinishImage(string dh = "")
        {
            // Output goes to a folder beside the program, created on first use; an empty dh gives
            // a file named ".png".
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wxticketpic");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            using (Bitmap bitmap = Render())
            {
                bitmap.Save(Path.Combine(dir, dh + ".png"), ImageFormat.Png);
            }
        }
    }
}
