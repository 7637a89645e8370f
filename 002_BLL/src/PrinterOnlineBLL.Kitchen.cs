/*
 * Prints kitchen output for a list of order lines, either as one ticket listing every dish or as
 * one label per unit of each dish. Both printing methods first resolve a template through
 * KitchenTemplate. When no template exists, it records the failure on the shared BaseResult and
 * the caller returns before printing anything. Each printed piece gets a fresh printer from
 * PrinterFactory, is laid out with PrintText and NewRow calls, and is sent with Finish using the
 * template's parameters. IsCaiPin_ supplies the test for lines that have a quantity and a real
 * goods id.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using Utility;

namespace BLL
{
    /// <summary>
    /// 厨房打印：厨打小票、厨打标签
    /// </summary>
    public partial class PrinterOnlineBLL : BaseBLL
    {
        /// <summary>
        /// 是菜品：有数量的真实商品行
        /// </summary>
        private bool IsCaiPin_(Line line)
        {
            // A line qualifies only when its quantity is non-zero and its goods id is not "0".
            // Negative quantities also pass.
            return line.sl != 0 && line.id_sp != "0";
        }

        /// <summary>
        /// 厨打模板：打印机设置的模板，没有时取该类第一个模板
        /// </summary>
        private Ts_Print_Template KitchenTemplate(Ts_Print_Config_Query config, List<Ts_Print_Template> templateList, BaseResult result)
        {
            // Falls back to the first template in the list when none matches id_template, so an
            // unmatched id still prints. A null or empty list yields null.
            var template = templateList?.FirstOrDefault(t => t.Id == config.id_template) ?? templateList?.FirstOrDefault();
            if (template == null)
            {
                // Only marks the failure; the caller decides to stop. Each printer without a
                // template adds its own message naming that printer.
                result.Success = false;
                result.Message.Add(config.name + "未找到厨房打印模板");
            }
            return template;
        }

        /// <summary>
        /// 厨打小票：单号、桌/牌号、时间，逐行菜名、数量、口味；按打印机份数打印
        /// </summary>
        private void PrintRecP(List<Line> lines, Td_Pos_1 head, Ts_Print_Config_Query config, List<Ts_Print_Template> templateList, Td_Pos_1 doc, Td_Ls_Dd_Wm vm, BaseResult result)
        {
            var template = KitchenTemplate(config, templateList, result);
            if (template == null)
            {
                return;
            }
            // At least one copy is printed even when print_count is zero or negative; print_count
            // 3 prints three tickets.
            for (int c = 0; c < Math.Max(1, config.print_count); c++)
            {
                // The template's Sleep is in seconds and only separates copies, so the first copy
                // never waits.
                if (c > 0) Thread.Sleep(template.Sleep * 1000);
                // A new printer per copy, so each Finish sends exactly one complete ticket.
                IPrinter printer = new PrinterFactory().GetPrinter(config.printername, (PaperWidth)config.size, null, template.Style, template.FontFamily);
                printer.PrintText(config.name, 12, StringAlignment.Center, 1, 0, true);
                printer.NewRow();
                // The takeout serial row appears only when a takeout record carries a third-party
                // serial. GetTakeoutName turns the original document type into the platform label.
                if (vm?.thirdSn != null)
                {
                    printer.PrintText(GetTakeoutName(doc.bm_djlx_origin) + "#" + vm.thirdSn, 12, StringAlignment.Center, 1, 0, true);
                    printer.NewRow();
                }
                printer.PrintText(LangUtil.GetLanguageText_print("单号") + ":" + doc.dh);
                printer.NewRow();
                if (!string.IsNullOrEmpty(doc.paihao))
                {
                    printer.PrintText(LangUtil.GetLanguageText_print("牌号") + ":" + doc.paihao, 12, StringAlignment.Near, 1, 0, true);
                    printer.NewRow();
                }
                printer.PrintText(LangUtil.GetLanguageText_print("时间") + ":" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                printer.NewRow();
                printer.PrintLine();
                printer.NewRow();
                foreach (var line in lines)
                {
                    // Name and quantity share one row: the name uses the left 75% of the width
                    // from offset 0, the quantity the right 25% from offset 0.75.
                    printer.PrintText(line.mc, 11, StringAlignment.Near, 0.75f, 0, true, false);
                    // The quantity is rounded with sl_print_digit and shown with up to three
                    // decimals, so 2.500 prints as x2.5.
                    printer.PrintText("x" + line.sl.Digit(sl_print_digit).ToString("0.###"), 11, StringAlignment.Far, 0.25f, 0.75f, true);
                    printer.NewRow();
                    if (!string.IsNullOrEmpty(line.taste))
                    {
                        printer.PrintText("  " + line.taste);
                        printer.NewRow();
                    }
                }
                printer.PrintLine();
                printer.NewRow();
                if (!string.IsNullOrEmpty(vm?.userNote))
                {
                    printer.PrintText(LangUtil.GetLanguageText_print("备注") + ":" + vm.userNote);
                    printer.NewRow();
                }
                // Extra empty rows after the content, as many as the template's Blank, before the
                // job is finished.
                for (int i = 0; i < template.Blank; i++)
                {
                    printer.NewRow();
                }
                printer.Finish(template.Param);
            }
            Log.Info($"厨打小票 {config.name} 单号:{doc.dh} 行数:{lines.Count}");
        }

        /// <summary>
        /// 厨打标签：每份菜一张，牌号、菜名、口味、第几份/共几份
        /// </summary>
        private void PrintBqP(List<Line> lines, Td_Pos_1 doc, Ts_Print_Config_Query config, List<Ts_Print_Template> templateList, Td_Ls_Dd_Wm vm, BaseResult result)
        {
            var template = KitchenTemplate(config, templateList, result);
            if (template == null)
            {
                return;
            }
            // The label total is the sum of absolute quantities, rounded up once. For example,
            // quantities 2 and -1 give 3 labels, numbered 1/3 to 3/3.
            int total = (int)Math.Ceiling(lines.Sum(a => Math.Abs(a.sl)));
            int index = 0;
            foreach (var line in lines)
            {
                // Each line prints ceil(|sl|) labels. index keeps counting across lines, so the
                // n/total marker runs over the whole order.
                for (int n = 0; n < Math.Ceiling(Math.Abs(line.sl)); n++)
                {
                    index++;
                    IPrinter printer = new PrinterFactory().GetPrinter(config.printername, (PaperWidth)config.size, null, template.Style, template.FontFamily);
                    // The header uses the plate number when present, otherwise the document
                    // number, plus the third-party serial when there is one.
                    printer.PrintText((string.IsNullOrEmpty(doc.paihao) ? doc.dh : doc.paihao) + (vm?.thirdSn != null ? " #" + vm.thirdSn : ""), 10, StringAlignment.Near, 0.7f, 0, true, false);
                    printer.PrintText(index + "/" + total, 10, StringAlignment.Far, 0.3f, 0.7f);
                    printer.NewRow();
                    printer.PrintText(line.mc, 11, StringAlignment.Near, 1, 0, true);
                    printer.NewRow();
                    if (!string.IsNullOrEmpty(line.taste))
                    {
                        printer.PrintText(line.taste);
                        printer.NewRow();
                    }
                    printer.PrintText(DateTime.Now.ToString("MM-dd HH:mm"));
                    printer.NewRow();
                    printer.Finish(template.Param);
                }
            }
            Log.Info($"厨打标签 {config.name} 单号:{doc.dh} 张数:{index}");
        }
    }
}
