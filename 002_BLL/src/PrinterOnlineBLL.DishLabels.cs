/*
 * Prints one label per dish unit for an online order, once for each active label print config. It
 * first checks two print-queue lookups for the order id and, if either finds a record, reports
 * success without printing. Otherwise it loads the configs and templates. For each config it
 * filters the order lines by category, expands set-meal lines into their items and splits every
 * line into unit-quantity copies. It then sends one print job per copy for each print_count pass,
 * drawing the template's visible attributes. Each config's outcome is merged into one BaseResult,
 * so a failure in one config does not stop the later ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using Model;
using System.Net.Http;
using System.Web;
using Utility;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data;

namespace BLL
{
    public partial class PrinterOnlineBLL : BaseBLL
    {
        /// <summary>
        /// isTest replaces each config's template with the template whose Id equals id_online. vm
        /// supplies the takeout serial and external order number used on the label.
        /// </summary>
        public Model.BaseResult PrintOnline(Model.Td_Pos_1 _head, List<Model.Line> linesPrint, int flag_throw, string id_online, bool isTest, bool flag_reprint = false, string ipAddress = null, int post = 9100, Model.Td_Ls_Dd_Wm vm = null)
        {
            Model.BaseResult br = new BaseResult() { Success = true };
            // ht is the result's own table. A non-empty "_printName" entry in it replaces every
            // config's printer name.
            var ht = br.Ht;
            try
            {
                // A non-null record from either lookup counts as already printed, and the method
                // returns success at once. This check also runs when isTest is set.
                var list = new Bll.Tb_Print_QueueBll().GetPrintOnline(id_online);
                if (list != null)
                {
                    br.Message.Add("打印成功");
                    return br;
                }
                else
                {
                    //未打印的情况下，查打印队列是否有打印过，
                    list = new Bll.Tb_Print_QueueBll().GetPrintOnlineQueue(id_online);
                    if (list != null)
                    {
                        br.Message.Add("打印成功");
                        return br;
                    }
                }

                int printtype = (int)Enums.YesOrNo.Yes;
                // All rows are read and then filtered in memory, keeping printtype Yes,
                // templatetype 2 and not deleted. The createtime order of the query is also the
                // order in which the configs print.
                var config = Dal.TsPrintConfigDal.Instance.DbService.Query<Model.Ts_Print_Config_Query>("select * from ts_print_config_query order by createtime").Where(t => t.printtype == printtype && t.templatetype == 2 && t.flag_delete == 0).ToList();

                var templateList = new Bll.Ts_Print_TemplateBll().TemplateListView();
                foreach (var item in config)
                {
                    // A config whose id_spfl is "''," or "0" or "'0'," or empty takes every line.
                    // Otherwise a line is kept when its id_spfl is a substring of the config's
                    // list, so config "'12','15'," keeps a line with "15". In that case lines with
                    // an empty id_spfl are dropped.
                    var _linessPrint = linesPrint.Where(t => item.id_spfl == "''," || item.id_spfl == "0" || item.id_spfl == "'0'," || string.IsNullOrEmpty(item.id_spfl) || (!string.IsNullOrEmpty(item.id_spfl) && !string.IsNullOrEmpty(t.id_spfl) && item.id_spfl.Contains(t.id_spfl))).ToList();

                    // The delegate runs right away. On a setup failure it returns br itself;
                    // otherwise it returns its own result. The caller tells the two apart by
                    // reference.
                    Func<Model.BaseResult> print = () =>
                    {
                        Model.BaseResult result = new BaseResult() { Success = true };
                        try
                        {
                            Model.Ts_Print_Template template = templateList.Where(s => s.Id == item.id_template && s.flag_online == 1).FirstOrDefault();
                            if (isTest)
                            {
                                Model.Ts_Print_Template _template = templateList.Where(s => s.Id == id_online && s.flag_online == 1).FirstOrDefault();
                                template = _template;
                            }
                            if (template == null)
                            {
                                // This writes to the outer br and returns it, so the failure is
                                // kept alongside the earlier configs' results.
                                br.Success = false;
                                br.Message.Add(item.name + "模板不存在");
                                return br;
                            }

                            var linesPrintTemp = new List<Model.Line>();

                            // m holds mapped copies of the lines with a non-empty taocan.
                            // _linessPrint keeps only lines whose taocan is empty or "[]". A "[]"
                            // line therefore sits in both lists.
                            var m = EntityUtil.Mapper<Model.Line, Model.Line>(_linessPrint).ToList().Where(t => !string.IsNullOrEmpty(t.taocan)).ToList();
                            _linessPrint = _linessPrint.Where(t => string.IsNullOrEmpty(t.taocan) || t.taocan == "[]").ToList();
                            foreach (var mealLine in m)
                            {
                                // A "[]" taocan deserializes to an empty list and adds no items,
                                // so such a line is printed only once, as a plain dish.
                                var ms = JsonConvert.DeserializeObject<List<Model.MealItem>>(mealLine.taocan ?? "");
                                if (ms != null)
                                {
                                    // Plain dishes, including lines with taocan "[]", stay in
                                    // the list, followed by the expanded meal items.
                                    _linessPrint = _linessPrint.Where(t => string.IsNullOrEmpty(t.taocan) || t.taocan == "[]").ToList();
                                    foreach (var item2 in ms)
                                    {
                                        var str = string.Empty;

                                        // An item's taste is kept only when it has a kw list, so
                                        // the label can read it back later as Tastes JSON.
                                        if (item2.taste != null && item2.taste.kw != null)
                                        {
                                            str = JsonConvert.SerializeObject(item2.taste, "");
                                        }

                                        // An item's quantity is the meal line's quantity times the
                                        // item's own quantity, so 2 meals holding 3 of an item
                                        // give 6.
                                        decimal sl = mealLine.sl * item2.sl;

                                        _linessPrint.Add(new Model.Line { mc = item2.name, sl = sl, gg = item2.gg, taste = str });
                                    }
                                }
                            }
                            foreach (var item1 in _linessPrint)
                            {
                                // Each line becomes one copy per unit, with its amounts divided by
                                // sl; sl 3 with je 30 gives three copies with je 10. Because the
                                // loop runs while i < sl, an sl of 2.5 gives three copies and an
                                // sl of 0 gives none, so the division never runs for zero.
                                for (int i = 0; i < item1.sl; i++)
                                {
                                    var mt = EntityUtil.Mapper<Model.Line, Model.Line>(item1);
                                    mt.sl = 1;
                                    mt.je_ys = item1.je_ys / item1.sl;
                                    mt.je = item1.je / item1.sl;
                                    mt.je_yh = item1.je_yh / item1.sl;
                                    linesPrintTemp.Add(mt);
                                }
                            }


                            // PaperSize takes hundredths of an inch, and the template's Width and
                            // Height are multiplied by 4 to give those values.
                            int widthPaper = template.Width * 4;//打印纸的宽度
                            int heightPaper = template.Height * 4;//打印纸的高度

                            string str_wordprint_name = item.printername;
                            // The override applies to every config in this call.
                            if (ht.ContainsKey("_printName") && ht["_printName"].ToString() != "")
                            {
                                str_wordprint_name = ht["_printName"].ToString();
                            }

                            if (string.IsNullOrEmpty(str_wordprint_name))
                            {
                                br.Success = false;
                                br.Message.Add("请设置打印机");
                                return br;
                            }

                            List<Model.Other.PrintTemplateOnlineAttr> listAttr = JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(template?.Attribute);
                            // Each print_count pass prints the whole set again, one job per unit
                            // label. A config with print_count 2 and 3 units sends 6 jobs.
                            for (int n = 0; n < item.print_count; n++)
                            {
                                int y = 0;
                                foreach (var line in linesPrintTemp)
                                {
                                    // y is the 1-based label position used by the page-number
                                    // field, and it restarts in each pass.
                                    y++;
                                    // A line with no name takes its remark as the name, and the
                                    // remark is cleared so it is not printed twice. This changes
                                    // the line object in linesPrintTemp, so later passes see the
                                    // moved value.
                                    if (string.IsNullOrEmpty(line.mc))
                                    {
                                        line.mc = line.bz;
                                        line.bz = null;
                                    }
                                    // StandardPrintController sends the job without the status
                                    // dialog that the default controller shows. The zero margins
                                    // make the template coordinates start at the paper edge.
                                    PrintDocument pd = new PrintDocument
                                    {
                                        PrintController = new StandardPrintController(),
                                        DefaultPageSettings =
                                            {Margins = {Top = 0, Bottom = 0, Left = 0, Right = 0 },
                                            PaperSize=new PaperSize("Custum",widthPaper,heightPaper)
                                            },
                                        PrinterSettings =
                                        {
                                            PrinterName = str_wordprint_name
                                        }
                                    };
                                    pd.DocumentName = pd.PrinterSettings.MaximumCopies.ToString();

                                    // The handler draws one page. For each visible attribute its
                                    // label chooses the text, which is drawn at the attribute's
                                    // scaled position. A label matching no case draws an empty
                                    // string.
                                    pd.PrintPage += ((_o, _e) =>
                                    {
                                        var list_attr_temp = JsonConvert.DeserializeObject<List<Model.Other.BQproperty>>(template?.Attribute);
                                        // With no attributes the handler returns early, and the
                                        // job prints a blank page.
                                        if (list_attr_temp == null)
                                        {
                                            return;
                                        }

                                        foreach (var attr in list_attr_temp)
                                        {
                                            if (!attr.isShow)
                                            {
                                                continue;
                                            }

                                            Graphics g = _e.Graphics;
                                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor; ;
                                            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                                            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                                            System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();

                                            drawFormat.Alignment = StringAlignment.Near;
                                            drawFormat.LineAlignment = StringAlignment.Near;

                                            string strprint = string.Empty;
                                            // The line's taste JSON is parsed again for every
                                            // attribute. An empty taste gives null, which the
                                            // taste case replaces with empty lists.
                                            Model.Tastes tastesPrint = JsonConvert.DeserializeObject<Model.Tastes>(line?.taste ?? "");

                                            switch (attr.label)
                                            {
                                                case "堂食/外卖":
                                                    strprint = _head.flag_type == 1 ? "堂食" : _head.flag_type == 2 ? "外卖" : "打包";
                                                    break;
                                                case "桌/牌号/第三方流水号":
                                                    // When IsTakeoutPlatform is true for the order
                                                    // origin, the field shows "#", the platform serial
                                                    // and the platform name. Otherwise it shows the
                                                    // table or plate number.
                                                    if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                    {
                                                        strprint = "#" + vm?.thirdSn + "  " + GetTakeoutName(_head.bm_djlx_origin);
                                                    }
                                                    else
                                                    {
                                                        strprint = _head.paihao;
                                                    }
                                                    break;
                                                case "单号":
                                                    if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                    {
                                                        strprint = vm?.extOrderNo;
                                                    }
                                                    else
                                                    {
                                                        // The first four characters of the order number are
                                                        // dropped. A dh shorter than four characters throws,
                                                        // and the exception ends up in this config's result.
                                                        strprint = _head.dh.Substring(4);
                                                    }
                                                    break;
                                                case "品名":
                                                    strprint = line.mc;
                                                    break;
                                                case "页码":
                                                    // Shows the label's position over the number of
                                                    // labels in one pass, such as 2/5.
                                                    strprint = string.Format("{0}/{1}", y, linesPrintTemp.Count());
                                                    break;
                                                case "数量":
                                                    // Takeout orders show only the quantity. Other
                                                    // orders add the unit gg, or 份 when gg is null,
                                                    // giving text such as "1/份".
                                                    strprint = line.sl.Digit(sl_digit).ToString();
                                                    if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                    {
                                                        break;
                                                    }
                                                    strprint = strprint + "/" + (line.gg ?? "份");
                                                    break;
                                                case "金额":
                                                    // For takeout orders this field shows the quantity.
                                                    // For other orders it shows sl times dj, formatted
                                                    // with je_digit.
                                                    strprint = line.sl.Digit(sl_digit).ToString();
                                                    if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                    {
                                                        break;
                                                    }
                                                    strprint = (line.sl * line.dj).Digit(je_digit).ToString();
                                                    break;
                                                case "口味/加料":
                                                    // Starting with ";" and adding ";" before each
                                                    // entry, then removing the first character, leaves
                                                    // one leading ";". One taste 辣 gives ";;辣", which
                                                    // becomes ";辣" and prints as 【;辣】. With nothing
                                                    // added the text is empty, and nothing is printed.
                                                    StringBuilder sb = new StringBuilder();
                                                    sb.Append(";");
                                                    if (tastesPrint == null)
                                                    {
                                                        tastesPrint = new Model.Tastes();
                                                        tastesPrint.kw = new List<Model.Taste>();
                                                        tastesPrint.jl = new List<Model.Taste>();
                                                    }

                                                    foreach (var kw in tastesPrint.kw)
                                                    {
                                                        sb.Append(";");
                                                        sb.Append(kw.text);
                                                    }

                                                    foreach (var jl in tastesPrint.jl)
                                                    {
                                                        sb.Append(";");
                                                        sb.Append(jl.text);
                                                        sb.Append("*");
                                                        sb.Append(jl.sl.Digit(0));
                                                    }
                                                    // Meal items still attached to the line are appended
                                                    // as name*quantity, followed by their kw texts after
                                                    // a comma, each ending in ";".
                                                    var meal = JsonConvert.DeserializeObject<List<Model.MealItem>>(line.taocan ?? "");
                                                    if (meal != null)
                                                    {
                                                        foreach (var mealItem in meal)
                                                        {
                                                            var str = string.Empty;

                                                            if (mealItem.taste != null && mealItem.taste.kw != null)
                                                            {
                                                                str = string.Join(";", mealItem.taste?.kw.Select(t => t.text).ToArray());
                                                            }

                                                            sb.Append(string.Format("{0}*{1}{2}{3};", mealItem.name, mealItem.sl.Digit(sl_digit), string.IsNullOrEmpty(str) ? "" : ",", str));
                                                        }
                                                    }

                                                    if (sb.Length > 0)
                                                    {
                                                        sb.Remove(0, 1);
                                                    }

                                                    strprint = sb.ToString() == "" ? "" : "【" + sb.ToString() + "】";

                                                    break;
                                                case "单品备注":
                                                    strprint = line.bz == "" || line.bz == null ? "" : "【" + line.bz + "】";
                                                    break;
                                                case "操作员":
                                                    strprint = LogonModel.user?.name;
                                                    break;

                                                case "开单时间":
                                                    strprint = _head.rq;
                                                    break;
                                                case "店铺名称":
                                                    strprint = shop.mc;
                                                    break;
                                            }
                                            Font fontbody = null;
                                            using (SolidBrush b = new SolidBrush(Color.Black))
                                            {
                                                // Attribute coordinates are scaled by pxwidth. The
                                                // text box reaches to the right and bottom edges of
                                                // the paper, so long text wraps inside it.
                                                float x = attr.x * pxwidth;
                                                float yy = attr.y * pxwidth;
                                                float width = widthPaper - x;
                                                float height = heightPaper - yy;
                                                // The pixel font size is fontSize*2+12, so a
                                                // fontSize of 10 gives 32 px. The font is bold only
                                                // when fontWeight is "bold".
                                                fontbody = new Font(new FontFamily(attr.valuestyle.fontFamily), Convert.ToInt32(attr.valuestyle.fontSize) * 2 + 12, attr.valuestyle?.fontWeight == "bold" ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                                                g.DrawString(strprint, fontbody, b, new RectangleF(x, yy, width, height), drawFormat);
                                                if (attr.showLine)
                                                {
                                                    // The rule is drawn 15 px below the scaled y plus
                                                    // twice the font size. It runs from a tenth to nine
                                                    // tenths of the paper width, so a width of 200 gives
                                                    // 20 to 180.
                                                    g.DrawLine(new Pen(Color.Black, 1), (widthPaper * 2 / 10 / 2), Convert.ToInt16(attr.y * pxwidth) + Convert.ToInt32(attr.valuestyle.fontSize) * 2 + 15, (widthPaper * 9 / 10), Convert.ToInt16(attr.y * pxwidth) + Convert.ToInt32(attr.valuestyle.fontSize) * 2 + 15);
                                                }
                                            }

                                        }

                                        // Each document holds a single label, so the job ends
                                        // after this page.
                                        _e.HasMorePages = false;
                                    });
                                    // Every call sends a separate print job holding one label.
                                    pd.Print();
                                }
                            }
                        }
                        catch (Exception exp)
                        {
                            // The failure stays in this config's result, and the outer loop still
                            // goes on to the next config.
                            result.Success = false;
                            result.Message.Add(exp.Message);
                            Log.Error(exp);
                        }

                        return result;
                    };

                    // br collects every config's result, so a failure in any config is kept.
                    var printResult = print();
                    // When the delegate returned br itself, its failure is already recorded and
                    // merging it again would repeat the messages. Otherwise success is ANDed and
                    // the messages are appended.
                    if (!ReferenceEquals(printResult, br))
                    {
                        br.Success = br.Success && printResult.Success;
                        foreach (var msg in printResult.Message)
                        {
                            br.Message.Add(msg);
                        }
                    }
                }

            }
            catch (Exception exp)
            {
                // This catch covers the queue lookups and the config and template loading, which
                // happen before any config is printed.
                br.Success = false;
                br.Message.Add(exp.Message);
                Log.Error(exp);
            }

            return br;


        }

    }
}
