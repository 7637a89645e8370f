using System.Drawing;

namespace Utility
{
    /// <summary>
    /// 小票打印接口：驱动打印(Printer)、串口打印(NoDriverPrint)、USB端口打印(USBPrint)
    /// </summary>
    public interface IPrinter
    {
        /// <summary>
        /// 结束并输出到打印机
        /// </summary>
        void Finish(string p = "");

        /// <summary>
        /// 结束并输出为图片（wxticketpic\单号.png）
        /// </summary>
        void FinishImage(string dh = "");

        /// <summary>
        /// 换行
        /// </summary>
        void NewRow();

        /// <summary>
        /// 打印图片（对齐方式）
        /// </summary>
        void PrintImage(Image image, StringAlignment stringAlignment = StringAlignment.Near, int width = 0, int height = 0);

        /// <summary>
        /// 打印图片（左起位置）
        /// </summary>
        void PrintImage(Image image, int offset = 0, int width = 0, int height = 0);

        /// <summary>
        /// 打印虚线
        /// </summary>
        void PrintLine(int fontSize = 9);

        /// <summary>
        /// 打印文本
        /// </summary>
        /// <param name="content">打印内容</param>
        /// <param name="fontSize">字体尺寸</param>
        /// <param name="alignment">对齐方式</param>
        /// <param name="width">占整行宽度的比例</param>
        /// <param name="column">左起位置占整行宽度的比例</param>
        /// <param name="bold">粗体</param>
        /// <param name="is_new_line">超宽时是否换行</param>
        /// <param name="strFontFamily">字体，空为默认字体</param>
        /// <param name="fontstyle">字形</param>
        void PrintText(string content, int fontSize = 9, StringAlignment alignment = StringAlignment.Near, float width = 1, float column = 0, bool bold = false, bool is_new_line = true, string strFontFamily = "", FontStyle fontstyle = FontStyle.Regular);

        /// <summary>
        /// 打印整行文本
        /// </summary>
        void PrintText(string content, int fontSize, StringAlignment alignment, bool bold);
    }
}
