/*
 * Implements IPrinter by sending plain text strings to the native portprint function in cyma.dll,
 * padding each piece with spaces so it fits a 32-column line. Text width counts characters below
 * code 128 as one column and all others as two. A PrintText call with offset 0 starts a line and
 * resets totalwidth. Later calls with a positive offset add cells to the same line and use
 * totalwidth to find how much is already printed. Finish or NewRow then sends the line break.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Model;
using System.Windows.Forms;


namespace Utility
{
    public class NoDriverPrint : IPrinter
    {
        #region Fields

        /// <summary>
        /// 上次打印内容
        /// </summary>
        public string lastcontent = "";
        public float lastoffset = 0;
        public float lastwidth = 0;
        /// <summary>
        /// Running count of columns sent on the current line, including padding. Only PrintText
        /// reads or writes it, and it stays as it is after Finish or NewRow until the next
        /// PrintText call with offset 0.
        /// </summary>
        public int totalwidth;

        private int newRowNum = 1;

        /// <summary>
        /// 打印纸宽度（像素）
        /// </summary>
        private readonly int _paperWidth;
        /// <summary>
        /// 单字符尺寸比例
        /// </summary>
        private const float _charProportion = 0.7352f;
        #endregion

        #region  .ctor

        public NoDriverPrint(PaperWidth paperWidth)
        {


            // Paper widths are rounded up after scaling, so W58 gives 48 × 3.937 = 188.976, stored
            // as 189. Any other value falls back to the W58 width.
            double width = 0;
            switch (paperWidth)
            {
                case PaperWidth.W76: width = 63.5; break;
                case PaperWidth.W58: width = 48; break;
                case PaperWidth.W80: width = 72.1; break;
                default: width = 48; break;
            }

            _paperWidth = Convert.ToInt32(Math.Ceiling(width * 3.937));
        }

        #endregion
        [DllImport("cyma.dll")]
        public static extern int opencash(int com);
        [DllImport("cyma.dll")]
        public static extern int portprint(string text, int com);
        #region Methods

        /// <summary>
        /// 结束当前行
        /// </summary>
        public void Finish(string p = "")
        {
            // Finish and NewRow send the same break sequence and leave totalwidth untouched.
            portprint("\n\r", 1);
        }

        public void FinishImage(string dh = "")
        {

        }

        /// <summary>
        /// 软件实现换行
        /// </summary>
        public void NewRow()
        {
            portprint("\n\r", 1);
        }

        /// <summary>
        /// 打印图片
        /// </summary>
        /// <param name="image">图像源数据</param>
        /// <param name="stringAlignment">向左，向中，向右</param>
        public void PrintImage(Image image, StringAlignment stringAlignment = StringAlignment.Near, int width = 0, int height = 0)
        {

        }

        /// <summary>
        /// 打印图片
        /// </summary>
        /// <param name="image">图像源数据</param>
        /// <param name="x">左起位置</param>
        public void PrintImage(Image image, int offset = 0, int width = 0, int height = 0)
        {

        }
        /// <summary>
        /// 打印虚线
        /// </summary>
        public void PrintLine(int fontSize = 9)
        {

            // Always sends the same 30-dash string, whatever fontSize is passed.
            portprint("------------------------------", 1);
        }

        /// <summary>
        /// EACH打印文本
        /// </summary>
        /// <param name="content">打印内容</param>
        /// <param name="fontSize">字体尺寸</param>
        /// <param name="stringAlignment">对齐方式</param>
        public void PrintText_test(string content, int fontSize = 9, StringAlignment stringAlignment = StringAlignment.Near, float width = 1, float offset = 0, bool bold = false)
        {

        }

        /// <summary>
        /// BXW打印文本
        /// </summary>
        /// <param name="content">打印内容</param>
        /// <param name="fontSize">字体尺寸</param>
        /// <param name="stringAlignment">对齐方式</param>
        public void PrintText(string content, int fontSize = 9, StringAlignment stringAlignment = StringAlignment.Near, float width = 1, float offset = 0, bool bold = false, bool is_new_line = true, string content_2 = "", FontStyle fontStyle_2 = FontStyle.Regular)
        {
            // Any exception below falls back to sending the content with no padding.
            try
            {
                if (content == null)
                {
                    content = "";
                }
                string lead_fix = "";
                string last_fix = "";
                int length = 0;
                // Cell size in columns, taken from a 32-column line, so width 1 gives 32 and width
                // 0.5 gives 16.
                int total = Convert.ToInt32(Math.Floor(32f * width));
                int freeColumns;
                //确定文字长度.
                foreach (char c in content)
                {
                    // Same column rule as TrueLength, so "你好A" measures 2 + 2 + 1 = 5.
                    int chl = Convert.ToInt32(c) < 128 ? 1 : 2;
                    length += chl;
                }
                freeColumns = 0;
                // A positive offset continues the current line. freeColumns is the free space left
                // before the cell ends at (offset + width) × 32, after subtracting what totalwidth
                // has already printed and this text. For example, with width 0.5, offset 0.5, 16
                // columns used and "12.50", the result is 16 + 16 − 16 − 5 = 11.
                if (offset > 0)
                {
                    int leadlen = Convert.ToInt32(Math.Floor(32f * offset));
                    freeColumns = total + leadlen - totalwidth - length;
                }
                else
                {
                    // A call with no offset begins a new line. Near text gets no padding here,
                    // while Far and Center text gets the whole remaining cell, clamped at zero so
                    // long text is not cut.
                    totalwidth = 0;
                    if (stringAlignment != StringAlignment.Near)
                        freeColumns = Math.Max(0, total - length);
                }
                // freeColumns can only be negative on the offset path, when the text overruns its
                // cell. In that case a single separating space is put in front instead.
                if (freeColumns >= 0)
                {
                    //固定形式打印时，右对齐打印，类似于验证码。
                    if (stringAlignment == StringAlignment.Far)
                    {
                        // Far pads only on the left, so with total 32 and "12.50" the text is
                        // preceded by 27 spaces.
                        for (int i = 0; i < freeColumns; i++)
                        {
                            lead_fix += " ";
                        }
                    }
                    //按照左对齐打印.
                    else if (stringAlignment == StringAlignment.Near)
                    {
                        // Near keeps at most one space on each side: 11 free columns become " text
                        // ", and 1 free column becomes "text ".
                        if (freeColumns > 1)
                        {
                            lead_fix += " ";
                            freeColumns = 1;
                        }
                        for (int i = 0; i < freeColumns; i++)
                        {
                            last_fix += " ";
                        }
                    }
                    //路桥项目，居中的方式，不是标准的方式。
                    else if (stringAlignment == StringAlignment.Center)
                    {
                        // Center gives the smaller half to the left, so 5 free columns put 2
                        // spaces before and 3 after. With fewer than 2 free columns, any space
                        // goes after.
                        if (freeColumns >= 2)
                        {
                            for (int i = 0; i < freeColumns / 2; i++)
                            {
                                lead_fix += " ";
                            }

                            for (int i = 0; i < freeColumns - freeColumns / 2; i++)
                            {
                                last_fix += " ";
                            }
                        }

                        else
                        {
                            for (int i = 0; i < freeColumns; i++)
                            {
                                last_fix += " ";
                            }

                        }
                    }
                }
                else
                {
                    lead_fix = " ";
                }
                portprint(lead_fix + content + last_fix, 1);
                // Stores the leading padding and text but not the trailing spaces.
                lastcontent = lead_fix + content;
                // Adds the columns just sent, padding included, so the next offset call can
                // subtract them from its cell end.
                totalwidth += length + lead_fix.Length + last_fix.Length;
            }
            catch (Exception)
            {
                portprint(content, 1);
            }
        }
        /// <summary>
        /// 打印整行文本
        /// </summary>
        public void PrintText(string content, int fontSize, StringAlignment stringAlignment, bool bold)
        {
            // Uses full width and offset 0, so each call starts a fresh line and resets
            // totalwidth.
            PrintText(content, fontSize, stringAlignment, 1, 0, bold);
        }

        /// <summary>
        /// Returns the column width with the same rule PrintText uses: "a中" gives 1 + 2 = 3.
        /// </summary>
        public int TrueLength(string str)
        {
            int l = 0;//实际长度
            int length = str.Length;
            char cri;
            for (int i = 0; i < length; i++)
            {
                cri = (Convert.ToChar(str.Substring(i, 1)));//转成字符
                if (cri < 0 || cri > 127)//判断是都是双字节
                    l += 2;
                else
                    l += 1;
            }
            return l;//返回字符串实际长度
        }
        private static string ContentWarp(string content, int fontSize, float width, string blank, bool is_new_row, out int row)
        {
            fontSize = 8;
            if (content == null)
            {
                content = string.Empty;
            }
            content = content.Replace(Environment.NewLine, string.Empty);

            StringBuilder sb = new StringBuilder();
            sb.Append(blank);

            float sumWidth = 0;
            row = 1;
            foreach (char c in content)
            {
                float currentWidth = Convert.ToInt32(c) < 128 ? _charProportion * fontSize : _charProportion * fontSize * 2;
                sumWidth += currentWidth;
                if (sumWidth + 1 > width)
                {
                    if (!is_new_row)
                    {
                        sb.Append(c);
                        break;
                    }
                    sb.Append(Environment.NewLine + blank);
                    sumWidth = currentWidth;
                    row++;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
        /// <summary>
        /// 空格字符，效果像 "                                                               XXXXXXXXXXXX"
        /// 实现内容右对齐
        /// </summary>
        /// <param name="fontSize">字体大小，像素尺寸</param>
        /// <param name="width">纸张宽度，像素尺寸</param>
        private static string Getblank(int fontSize, float width)
        {
            StringBuilder sb = new StringBuilder();
            float blankWidth = _charProportion * fontSize;
            for (int i = Convert.ToInt32(Math.Ceiling(width / blankWidth)); i > 0; i--)
            {
                sb.Append(" ");
            }
            return sb.ToString();
        }
        #endregion
    }
}
