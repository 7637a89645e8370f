/*
 * Builds an IPrinter from a paper width and a style string. The width value is resolved first, and
 * unknown styles fall back to the driver-based Printer. pagerHeight defaults to 10000 when null.
 */
using System;
using Model;

namespace Utility
{
    public class PrinterFactory
    {
        public IPrinter GetPrinter(string printerName, PaperWidth paperWidth, int? pagerHeight = null, string style = "1", string fontFamliy = "宋体")
        {

            double width = 48;
            switch (paperWidth)
            {
                case PaperWidth.W76: width = 63.5; break;
                case PaperWidth.W58: width = 48; break;
                case PaperWidth.W80:
                    IniUtil ini = new IniUtil(PublicUtil.SettingIni);
                    // For W80, the width comes from the Remember/PagerWidth setting. If it is
                    // missing, does not parse or is 0, it falls back to 72.1.
                    double.TryParse(ini.GetValue("Remember", "PagerWidth"), out double PagerWidth);
                    width = PagerWidth == 0 ? 72.1 : PagerWidth;
                    break;
                // An unlisted paper width throws here, before style is looked at, so even style
                // "2" fails.
                default: throw new ArgumentException("paperWidth");
            }

            switch (style)
            {
                case "1":
                    return new Printer(printerName, width, pagerHeight ?? 10000, fontFamliy);
                //串口打印
                case "2":
                    // This printer gets the enum rather than the resolved width, so the W80
                    // setting from the ini file does not affect it.
                    return new NoDriverPrint(paperWidth);
                //USB端口打印
                case "3":
                    return new USBPrint(printerName, width, pagerHeight ?? 10000);

                default:
                    return new Printer(printerName, width, pagerHeight ?? 10000, fontFamliy);

            }



        }
    }
}
