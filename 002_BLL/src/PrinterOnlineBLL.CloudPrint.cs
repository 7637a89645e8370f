/*
 * Prints a receipt or kitchen ticket by walking a layout template and sending text, tables, logos
 * and separator lines to an IPrinter. print takes a Ts_Print_Config and picks the template, either
 * by templateid or, in test mode, by name. It then prepares the line list. For printtype 3 this
 * may split set-meal lines into one line per item. Except for printtype 2, it fills missing
 * categories and drops flag_zs lines. Each copy then builds a fresh printer per ticket and renders
 * every section, row and component. Early failures are written to the shared this.bgp.br and that
 * object is returned; otherwise the local result is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utility;
using System.Drawing.Printing;
using System.Drawing;
using Model.Other;

namespace BLL
{
    /// <summary>
    /// 云打印机业务逻辑类
    /// </summary>
    /// <remarks></remarks>
    public partial class PrinterOnlineBLL : BaseBLL
    {
        /// <summary>
        /// 打印 一个程序一份打印，打印STYLE 1 每分类单打
        /// </summary>
        /// <returns></returns>
        private Model.BaseResult print(Model.Ts_Print_Config config)
        {
            // ret is the value returned when the method runs to the end. It only becomes false
            // when an exception reaches the catch at the bottom. The early exits for a missing
            // template or an empty line list return this.bgp.br instead.
            Model.BaseResult ret = new Model.BaseResult { Success = true };
            try
            {
              
                //获取模板
                var template = this.templateList.Where(o => o.ID == config.templateid).FirstOrDefault();
                // In test mode the configured template is replaced by the one whose browsable_name
                // is "growing", so config.templateid has no effect on a test print.
                if (this.bgp.isTest)//如果是测试
                {
                    template = this.templateList.Where(x => x.browsable_name == "growing").FirstOrDefault();
                }

                // Reached when neither lookup found a template. The message is appended to the
                // shared bgp.br so earlier messages are kept, and nothing is printed.
                if (template == null)
                {
                    this.bgp.br.Success = false;
                    this.bgp.br.Message.Add(string.Concat(config.name, "模板不存在"));
                    return this.bgp.br;
                }
                // liness starts as the very list held in this._liness. Each Where(...).ToList()
                // below builds a new list, so filtering never shrinks the field's list. The Line
                // objects are still shared, so writes such as filling id_spfl reach the field's
                // lines too.
                List<Model.Line> liness = this._liness;
                // printtype 3 prints one ticket per line, as set up further down. Here set-meal
                // lines (saletype 4) are reworked according to kitchen_print_tc_fk before the
                // lines are counted.
                if (config.printtype == 3)
                {
                    if (kitchen_print_tc_fk == "1")
                    {

                        // The set lines are deep-mapped copies taken before the removal below, so
                        // work on them does not touch the objects still in liness.
                        var tmpLines = Utility.EntityUtil.Mapper<Model.Line, Model.Line>(liness).ToList();
                        var kitchen_print_taocan = tmpLines.Where(x => x.saletype == 4).ToList();

                        // With mode "1", every saletype 4 line leaves liness and none is added
                        // back, so set meals themselves are not printed on these tickets.
                        liness = liness.Where(x=>x.saletype != 4).ToList();

                        foreach (var line in kitchen_print_taocan)
                        {
                            List<Model.MealItem> mealItems = Utility.JsonConvert.DeserializeObject<List<Model.MealItem>>(line.taocan??"");
                            List<Model.Tb_Shopsp> tb_Shopsps = new Tb_ShopspBLL().GetList(new { id_sp = (mealItems ?? new List<Model.MealItem>()).Select(x => x.id_sp) });
                            if (mealItems != null)
                            {
                                foreach (var mealItem in mealItems)
                                {
                                    string tasteStr = string.Empty;
                                    if (mealItem.taste != null && mealItem.taste.kw != null)
                                    {
                                        tasteStr = Utility.JsonConvert.SerializeObject(mealItem.taste);
                                    }
                                    var tb_Shopsp = tb_Shopsps.FirstOrDefault(x => x.id_sp == mealItem.id_sp)?.id_spfl;
                                }
                            }
                         }
                    }
                    else if (kitchen_print_tc_fk == "2")
                    {
                        // tmpLine collects the per-item lines built from each set meal; they are
                        // appended to liness once every set has been expanded.
                        List<Model.Line> tmpLine = new List<Model.Line>();
                        // Mapper copies the lines so each set line used as a template below is
                        // independent of the list being filtered.
                        var tmpLines = Utility.EntityUtil.Mapper<Model.Line, Model.Line>(liness).ToList();
                        var kitchen_print_taocan = tmpLines.Where(x => x.saletype == 4).ToList();
                        liness = liness.Where(x => x.saletype != 4).ToList();
                        foreach (var line in kitchen_print_taocan)
                        {
                            // A null taocan is passed as an empty string. A set whose item list
                            // comes back null adds no lines.
                            List<Model.MealItem> mealItems = Utility.JsonConvert.DeserializeObject<List<Model.MealItem>>(line.taocan??"");
                          
                            if (mealItems != null)
                            {
                                foreach (var mealItem in mealItems)
                                {
                                    string tasteStr = string.Empty;
                                    if (mealItem.taste != null && mealItem.taste.kw != null)
                                    {
                                        tasteStr = Utility.JsonConvert.SerializeObject(mealItem.taste);
                                    }
                                    // Each meal item gets its own copy of the parent set line, so
                                    // the parent's other fields carry over. taocan is replaced by
                                    // a one-element JSON array holding just that item, and id_sp
                                    // becomes the item's product. A set of three items therefore
                                    // turns into three lines.
                                    var tmpline = Utility.EntityUtil.Mapper<Model.Line, Model.Line>(line);
                                    tmpline.taocan = "["+Utility.JsonConvert.SerializeObject(mealItem) +"]";
                                    // Clearing id_spfl lets the category lookup in the printtype
                                    // != 2 block refill it from the item's own id_sp rather than
                                    // keeping the set's category.
                                    tmpline.id_spfl = "";
                                    tmpline.id_sp = mealItem.id_sp;
                                    tmpLine.Add(tmpline);
                                }
                            }
                        }
                        liness = liness.Where(x => x.saletype != 4).ToList();
                        // The expanded item lines go after all ordinary lines, so with one ticket
                        // per line they print last.
                        liness.AddRange(tmpLine);
                    }
                }

                // For every printtype except 2, lines get their category filled in and flag_zs
                // lines are removed. If nothing is left, the print stops.
                if (config.printtype != 2)
                {
                    // ToList snapshots the lines that lack id_spfl, and each one costs a separate
                    // GetItem query by id_sp. When the product is not found, the line keeps an
                    // empty category.
                    foreach (var line in liness.Where(x => string.IsNullOrEmpty(x.id_spfl)).ToList())
                    {
                        var tmpModel = new Tb_ShopspBLL().GetItem(new { id_sp = line.id_sp });
                        if (tmpModel != null)
                        {
                            line.id_spfl = tmpModel.id_spfl;
                        }
                    }

                    // Lines flagged flag_zs are excluded from the printed list from here on.
                    // this._lines is left untouched and is still used by the totals below.
                    liness = liness.Where(x => !x.flag_zs).ToList();
                    // ToList never returns null, so in practice this fires when every line was
                    // filtered out. Like the template check, it reports through bgp.br and prints
                    // nothing.
                    if (liness == null || liness.Count <= 0)
                    {
                        this.bgp.br.Success = false;
                        this.bgp.br.Message.Add("此分类没有打印项");
                        return this.bgp.br;
                    }
                }
                // The printer name comes from the config unless bgp.ht holds a "_printName" entry.
                // That entry overrides it for every copy and ticket of this call.
                string printer_name = config.printername;
                if (this.bgp.ht.ContainsKey("_printName"))
                {
                    printer_name = this.bgp.ht["_printName"].ToString();
                }
                // The template's Attribute JSON becomes the list of sections, each holding rows of
                // components. These objects are deserialized once and reused for every copy and
                // ticket. Writes made to them further down therefore carry into later passes:
                // blankNumber, column isShow, row showLine and component value.
                var rows = Utility.JsonConvert.DeserializeObject<List<PrintTemplateOnlineAttr>>(template?.Attribute);
                // One pass per copy. A print_count of zero or less prints nothing and leaves ret
                // successful.
                for (int n = 0; n < config.print_count; n++)
                {
                    //开始打
                    string datetimestr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    PrintDocument printDocument = new PrintDocument();
                    if (config.printtype == 3)
                    {
                        // Forcing printstyle 1 writes into the caller's config object, so the
                        // change remains visible after the method returns.
                        config.printstyle = 1;
                    }
                    int css = config.printstyle;

                    // printtype 3 makes one ticket per line. For example, four lines produce four
                    // tickets of one line each. Other types produce a single ticket per copy.
                    int loopNumber = 1;
                    if (config.printtype == 3)
                    {
                        loopNumber = liness.Count();
                    }
                    for (int i = 0; i < loopNumber; i++)
                    {
                        // Only a config size of exactly 58 selects 58 mm paper; any other value,
                        // including 0, prints at 80 mm.
                        Model.PaperWidth paper = config.size == 58 ? Model.PaperWidth.mm58 : Model.PaperWidth.mm80;
                        IPrinter printer;
                        // An empty name or the "please select a printer" placeholder text falls
                        // back to NoDriverPrint. Any other name goes through PrinterFactory with
                        // the SimSun font. A new printer is made for every ticket, so each one is
                        // finished separately.
                        if (string.IsNullOrEmpty(printer_name) || printer_name == "请选择打印机")
                        {
                            printer = new NoDriverPrint(paper);
                        }
                        else
                        {
                            printer = new PrinterFactory().GetPrinter(printer_name, paper, null, "1", "宋体");
                        }
                        // The base font is 9 on a 58 mm template and 11 for 76 mm or anything
                        // else; every branch below ends at one of these two values.
                        int font_size = 9;//每个字符以2倍大 默认58纸

                        if (template.Size == 58)
                        {
                            font_size = 9;
                        }
                        else if (template.Size == 76)
                        {
                            font_size = 11;
                        }
                        else
                        {
                            font_size = 11;
                        }
                        // The large size used for fontSize 4 and 6 is 16 on a 58 mm template and
                        // 20 otherwise.
                        int big_font_size = 20;
                        if (template.Size == 58)
                        {
                            big_font_size = 16;
                        }

                        // css 1 gives the ticket only the current line, liness[i]. Any other style
                        // gives it the whole list, shared by reference rather than copied.
                        List<Model.Line> tmpline = new List<Model.Line>();
                        if (css == 1)
                        {
                            tmpline.Add(liness[i]);
                        }
                        else
                        {
                            tmpline = liness;
                        }
                        // isTaBlank lives across all sections and rows of a ticket. It is read
                        // after each row to decide on the separator line, so its value comes from
                        // the last text component processed, which can belong to an earlier row.
                        var isred = false;
                        bool isTaBlank = true;
                        foreach (var model in rows)
                        {
                            foreach (var row in model.rows)
                            {
                                // A blankNumber of 24 or more is converted by integer division and
                                // stored back into the template. For example, 48 becomes 48/24+1 =
                                // 3, and the loop below then adds 2 empty rows. Values of 0 or 1
                                // add none.
                                if (row.blankNumber >= 24)
                                {
                                    row.blankNumber = row.blankNumber / 24 + 1;
                                }
                                for (int blank_r = 1; blank_r < row.blankNumber; blank_r++)
                                {
                                    printer.NewRow();//增加空白行
                                }
                                foreach (var component in row.components)
                                {
                                    // isNewLine decides whether a row break follows the component.
                                    // Placeholders containing pay_way_je, paihao or je_yh keep the
                                    // next component on the same printed row.
                                    bool isNewLine = true;
                                    string placeholder = string.IsNullOrEmpty(component.placeholder)? "" : component.placeholder.ToString();
                                    if (placeholder.ToString().Contains("pay_way_je")
                                        || placeholder.ToString().Contains("paihao") || placeholder.ToString().Contains("je_yh"))
                                    {
                                        isNewLine = false;
                                    }

                                    // fontSize defaults to "1" when valueStyle or fontSize is
                                    // null, and int.Parse throws on non-numeric text, which fails
                                    // the whole print. Each step adds one point, so fontSize 3 on
                                    // a 58 mm template gives 9+2 = 11. Values 4 and 6 instead jump
                                    // to the large size, or two points above it: 22 on 80 mm.
                                    var tmpFontSize = font_size;
                                    int font = int.Parse(component.valueStyle?.fontSize ?? "1");
                                    tmpFontSize = tmpFontSize + (font - 1);
                                    if (font == 4)
                                    {
                                        tmpFontSize = big_font_size;
                                    }
                                    else if (font == 6)
                                    {
                                        tmpFontSize = big_font_size + 2;
                                    }


                                    // Text components resolve their value from the placeholder,
                                    // then apply label-based overrides, and print only when
                                    // something is left to show.
                                    if (component.type == "text")
                                    {

                                        // A hidden component prints nothing. A hidden flag_type
                                        // component still leaves one empty row so the spacing
                                        // stays the same.
                                        if (!component.isShow)//不需要显示
                                        {
                                            if (placeholder.ToString().Contains("flag_type"))
                                            {
                                                printer.NewRow();//增加空白行
                                                continue;
                                            }
                                            continue;
                                        }
                                        // "" or "left" align Near and "center" aligns Center.
                                        // Anything else, including "right" or a missing valueStyle
                                        // (the comparison then sees null), aligns Far.
                                        StringAlignment alignment = component.valueStyle?.align == "" ? StringAlignment.Near :
                                           component.valueStyle?.align == "left" ? StringAlignment.Near :
                                           component.valueStyle?.align == "center" ? StringAlignment.Center : StringAlignment.Far;

                                        if (placeholder.Contains("ticket_name")
                                            && string.IsNullOrEmpty(this.bgp.title) == false)//打印标题不为空
                                        {
                                            // The ticket title is written into the component's
                                            // value, and it stays there for later copies and
                                            // tickets because the template objects are reused.
                                            component.value = this._title;
                                        }

                                        if (placeholder.Contains("sl_total"))
                                        {


                                            // sl_total keeps the following component on the same
                                            // row, so the next item appears beside the total
                                            // label.
                                            isNewLine = false;
                                        }

                                        // ducetype is fixed at 3 here. So sl_total prints the bare
                                        // label for "total", and je_total prints the summed amount
                                        // without a label.
                                        int ducetype = 3;

                                        string text_value = "";
                                        isTaBlank = true;
                                        // The placeholder is reduced to its key, so "#{je_total}"
                                        // selects the je_total case. A null placeholder goes to
                                        // default.
                                        switch (component.placeholder?.Replace("#{", "").Replace("}", ""))
                                        {
                                            case "sl_total":
                                                if (ducetype == 3)
                                                {
                                                    text_value = "合计";
                                                }
                                                else
                                                {
                                                    text_value = string.Format("{0}:{1}",
                                                        component.user_label == "" ? "合计数量" : component.user_label,
                                                        this._lines.Sum(x => x.sl).Digit(bgp.bgo.sl_digit));
                                                }

                                                break;
                                            case "je_total":
                                                if (ducetype == 3)
                                                {
                                                    // The amount sums je over this._lines, the full line
                                                    // set of the order, not over the lines of this
                                                    // ticket.
                                                    text_value = string.Format("{0}", this._lines.Sum(x => x.je).Digit(bgp.bgo.sl_digit));
                                                }
                                                else
                                                {
                                                    text_value = string.Format("{0}:{1}",
                                                        component.user_label == "" ? "合计金额" : component.user_label,
                                                        this._head.je_mxtotal.Digit(bgp.bgo.je_digit));
                                                }
                                                break;
                                            // The discount text uses user_label when set. A zero
                                            // je_yh_total clears isTaBlank, which suppresses both
                                            // the text and the row's separator line.
                                            case "je_yh":
                                                text_value = string.Format("{0}:{1}",
                                                    component.user_label == "" ? "优惠金额" : component.user_label,
                                                    this._head.je_yh_total.Digit(bgp.bgo.je_digit));
                                                if (this._head.je_yh_total == decimal.Zero)
                                                {
                                                    isTaBlank = false;
                                                }
                                                break;

                                            default:
                                                // The default branch also resets isTaBlank through
                                                // its out parameter. Until the next text field,
                                                // the flag keeps whatever value the last field left.
                                                text_value = this.bgp.bgo.GetTemplateTextValue(this._head, tmpline, null, component, null, 0, out isTaBlank, this.bgp.isTest);
                                                break;
                                        }
                                        // The overrides below run after the switch and replace
                                        // whatever it produced. For takeout-platform orders the
                                        // order-number field shows vm's extOrderNo; if vm is null,
                                        // only the prefix is printed.
                                        if (component.label == "单号" && bgp.bgo.IsTakeoutPlatform(this._head.bm_djlx_origin))


                                        {
                                            text_value = "订单号:" + vm?.extOrderNo;
                                        }
                                        // The operator field always shows the logged-on user's
                                        // name, or just the prefix when no user is set, whatever
                                        // the template resolved.
                                        if (component.label == "操作员")
                                        {
                                            text_value = "操作员:" + Utility.LogonModel.user?.name;
                                        }
                                        // The opening-time field prints the order head's rq value
                                        // as its own string form after the "time" prefix.
                                        if (component.label == "开单时间")
                                        {
                                            text_value = "时间:" + this._head.rq;
                                        }
                                        if (bgp.bgo.IsTakeoutPlatform(this._head.bm_djlx_origin))
                                        {

                                            // For takeout orders the table/number field shows "#"
                                            // plus vm's thirdSn followed by the platform name from
                                            // GetTakeoutName.
                                            if (component.label == "桌/牌号")
                                            {
                                                text_value = "#" + vm?.thirdSn + "  " + bgp.bgo.GetTakeoutName(this._head.bm_djlx_origin);
                                            }
                                            if (component.label == "整单备注")
                                            {
                                                // On takeout orders the head's bz is parsed as JSON
                                                // to read userNote. A parse failure is swallowed,
                                                // and text_value then keeps what the switch
                                                // produced.
                                                Model.Td_Ls_Dd_Wm td_Ls_Dd_Wm = null;
                                                try
                                                {
                                                    td_Ls_Dd_Wm = Utility.JsonConvert.DeserializeObject<Model.Td_Ls_Dd_Wm>(this._head.bz);
                                                    if (td_Ls_Dd_Wm != null)
                                                    {
                                                        text_value = "整单备注:" + td_Ls_Dd_Wm?.userNote;
                                                    }
                                                }
                                                catch
                                                {

                                                }
                                                if (string.IsNullOrEmpty(text_value))
                                                {
                                                    // An empty remark turns off the row's separator line
                                                    // in the template itself, so later copies and
                                                    // tickets print that row without a line as well.
                                                    row.showLine = false;//不显话不打印横线
                                                }
                                            }
                                        }

                                        // Any empty whole-order remark, takeout or not, clears
                                        // isTaBlank, which hides the text and the separator after
                                        // its row.
                                        if (component.label == "整单备注" && string.IsNullOrEmpty(text_value))
                                        {
                                            isTaBlank = false;
                                        }
                                        // Printing needs both a set isTaBlank and a non-empty
                                        // value. Otherwise isNewLine is cleared so an empty
                                        // component does not leave a blank row.
                                        if (isTaBlank && text_value != "")
                                        {
                                            float offset_x = 0;
                                            if (placeholder.Contains("flag_type"))
                                            {
                                                // Widths and offsets use 1 as the full paper width,
                                                // as the column maths below shows. flag_type text
                                                // therefore starts at the middle of the line.
                                                offset_x = 0.5f;
                                            }
                                            printer.PrintText(text_value, tmpFontSize, alignment, 1, offset_x, component.valueStyle?.fontWeight == "bold", true, strFontFamily:"", fontstyle:System.Drawing.FontStyle.Regular);
                                        }
                                        else
                                        {
                                            isNewLine = false;
                                        }
                                    }
                                    else if (component.type == "gridShowChildren")
                                    {


                                        //表头


                                        //标题栏
                                        foreach (Tablerowset tableRow in component.thead.tableRowSet)
                                        {
                                            // Only the last column decides CanNot, because each
                                            // pass overwrites it. Header values
                                            // ["name","","amount"] keep the row, while
                                            // ["name","qty",""] hide every column of that row. The
                                            // hidden flags persist in the template for later
                                            // passes.
                                            bool CanNot = false;
                                            foreach (var columnset in tableRow.columnSet)
                                            {
                                                if (string.IsNullOrEmpty(columnset.value))
                                                {
                                                    CanNot = true;
                                                }
                                                else
                                                {
                                                    CanNot = false;
                                                }
                                            }
                                            if (CanNot == true)
                                            {

                                                tableRow.columnSet.Foreach(x => {

                                                    x.isShow = false;
                                                });
                                            }
                                        }
                                        int idx = 1;
                                        // One row break is inserted before the first visible
                                        // column of the second header row. The flag is set while
                                        // the first row prints and cleared once it is used.
                                        var headerRowNumber = 0;
                                        bool canNewLine = false;
                                        foreach (Tablerowset tableRow in component.thead.tableRowSet)
                                        {
                                            // Each header row starts at the left edge, and visible
                                            // columns sit side by side at width/100. For example,
                                            // widths 50, 25 and 25 print at offsets 0, 0.5 and
                                            // 0.75. Hidden columns are skipped before the offset
                                            // advances, so they take up no space.
                                            Single offset = 0f;
                                            headerRowNumber++;
                                            foreach (var col in tableRow.columnSet)
                                            {
                                                if (col.isShow == false)
                                                {
                                                    continue;
                                                }
                                                if (headerRowNumber == 2 && canNewLine == true)
                                                {
                                                    
                                                    canNewLine = !canNewLine;
                                                    printer.NewRow();//增加空白行
                                                }
                                                if (headerRowNumber == 1)
                                                {
                                                    canNewLine = true;
                                                }
                                                var tmpFontSize2 = font_size;
                                                int font2 = int.Parse(col.valueStyle?.fontSize ?? "1");
                                                tmpFontSize2 = tmpFontSize2 + (font2 - 1);
                                                if (font2 == 4)
                                                {
                                                    tmpFontSize2 = big_font_size;
                                                }

                                                //打印字体 
                                                StringAlignment alignment = col.valueStyle?.align == "" ? StringAlignment.Near :
                                                   col.valueStyle?.align == "left" ? StringAlignment.Near :
                                                   col.valueStyle?.align == "center" ? StringAlignment.Center : StringAlignment.Far;
                                                // isred only carries the bold flag into PrintText
                                                // here; it is overwritten for every column.
                                                isred = col.valueStyle?.fontWeight == "bold";

                                                var cur_width = (float.Parse(col.width)/100);
                                                printer.PrintText(col.value, tmpFontSize2, alignment, cur_width, offset, isred);
                                                offset += cur_width;

                                            }


                                        }
                                        // The header ends with a row break, a separator line and
                                        // another row break, so body rows start on a fresh line.
                                        printer.NewRow();
                                        printer.PrintLine(9);
                                        printer.NewRow();


                                        //表体
                                        if (this.bgp.isTest)
                                        {
                                            float xOffSet = 0;
                                            xOffSet = 0;

                                            foreach (Tablerowset1 tableRow in component.tbody.tableRowSet)
                                            {
                                                idx = 1;

                                                foreach (var col in tableRow.columnSet)
                                                {
                                                    if (col.isShow == false)
                                                    {
                                                        continue;
                                                    }
                                                    var tmpFontSize2 = font_size;
                                                    int font2 = int.Parse(col.valueStyle?.fontSize ?? "1");
                                                    tmpFontSize2 = tmpFontSize2 + (font2 - 1);
                                                    if (font2 == 4)
                                                    {
                                                        tmpFontSize2 = big_font_size;
                                                    }

                                                    //打印字体 
                                                    StringAlignment alignment = idx == 1 ? StringAlignment.Near : StringAlignment.Far;
                                                    isred = col.valueStyle?.fontWeight == "bold";
                                                    // Fixed layouts are forced for exact fractions. With
                                                    // header widths 60, 20 and 20, the first column
                                                    // narrows from 0.6 to 0.55. The second column moves
                                                    // to 0.55 and the third to 0.75 with width 0.25,
                                                    // filling the line exactly.
                                                    var cur_width = 1 * (float.Parse(col.width) / component.thead.tableRowSet[0].columnSet.Sum(x => (float)float.Parse(x.width)));
                                                    if (cur_width == 0.6f)
                                                    {
                                                        cur_width = 0.55f;
                                                    }
                                                    if (idx == 2 && cur_width == 0.2f)
                                                    {
                                                        xOffSet = 0.55f;
                                                    }
                                                    if (idx == 3 && cur_width == 0.2f)
                                                    {
                                                        xOffSet = 0.75f;
                                                        cur_width = 0.25f;
                                                    }
                                                    printer.PrintText(col.value, tmpFontSize2, alignment, cur_width, xOffSet, isred);
                                                    idx++;

                                                }
                                                printer.NewRow();
                                            }
                                        }
                                        else
                                        {
                                            // The first column whose placeholder is "#{dzc_tags}"
                                            // controls the taste note under each line. The note
                                            // prints when no such column exists or when that
                                            // column is shown, and the column's bold setting is
                                            // reused.
                                            bool isTaTj = false;
                                            Columnset1 tjModel = null;//贴金
                                            foreach (Tablerowset1 tableRow in component.tbody.tableRowSet)
                                            {
                                                tjModel = tableRow.columnSet.FirstOrDefault(x => x.placeholder == "#{dzc_tags}");
                                                if (tjModel != null)
                                                {
                                                    break;
                                                }
                                            }
                                            isTaTj = tjModel == null || tjModel.isShow;
                                            //工作站
                                            bool isBz = true;
                                            Columnset1 gzkModel = null;
                                            foreach (Tablerowset1 tableRow in component.tbody.tableRowSet)
                                            {
                                                gzkModel = tableRow.columnSet.FirstOrDefault(x => x.placeholder == "#{dzc_gzk}");
                                                if (gzkModel != null)
                                                {
                                                    break;
                                                }
                                            }
                                            // The "#{dzc_gzk}" column controls the per-line remark
                                            // note the same way: it prints when the column is
                                            // absent or shown.
                                            isBz = gzkModel == null || gzkModel.isShow;


                                            // offset runs across the columns of one template row.
                                            // It resets for each later row and after each order
                                            // line. tmpFontSize2 keeps the last column's size,
                                            // which the notes under the line then use.
                                            Single offset = 0f;
                                            int rowNumber = 0;
                                            var tmpFontSize2 = font_size;
                                            foreach (var line in tmpline)
                                            {
                                                rowNumber = 0;
                                                foreach (Tablerowset1 tableRow in component.tbody.tableRowSet)
                                                {
                                                    // Template rows with no columns are skipped and not
                                                    // counted, so they do not trigger the offset reset.
                                                    if (tableRow.columnSet.Count() > 0)
                                                    {
                                                        rowNumber++;
                                                        if (rowNumber > 1)
                                                        {
                                                            offset = 0;
                                                        }
                                                        bool isWrap = true;
                                                        foreach (var col in tableRow.columnSet)
                                                        {
                                                            isWrap = true;
                                                            string col_text_value = "";

                       

                                                            switch (col.placeholder?.Replace("#{", "").Replace("}", ""))
                                                            {
                                                                // Only the first matching prefix is added, in this
                                                                // order: a special price differing from dj_ls, then
                                                                // je_yh_cx above zero, then flag_zs, then
                                                                // spcashinfo. For example, dj_tj 8 with dj_ls 10
                                                                // prints "(特)" plus the name, with the word passed
                                                                // through LangUtil.
                                                                case "good_name":
                                                                    col_text_value = line.mc;

                                                                    if (line.dj_tj > decimal.Zero && line.dj_tj != line.dj_ls)
                                                                    {
                                                                        col_text_value = "(" + LangUtil.GetLanguageText_print("特") + ")" + col_text_value;
                                                                    }
                                                                    else if (line.je_yh_cx > decimal.Zero)
                                                                    {
                                                                        col_text_value = "(" + LangUtil.GetLanguageText_print("促") + ")" + col_text_value;
                                                                    }
                                                                    else if (line.flag_zs)
                                                                    {
                                                                        col_text_value = "(" + LangUtil.GetLanguageText_print("赠") + ")" + col_text_value;
                                                                    }
                                                                    else if (!string.IsNullOrEmpty(line.spcashinfo))//兑奖商品
                                                                    {
                                                                        col_text_value = "(" + LangUtil.GetLanguageText_print("兑奖") + ")" + col_text_value;
                                                                    }
                                                                    if (col.auto_wrap == false)
                                                                    {
                                                                        isWrap = false;
                                                                    }
                                                                    break;
                                                                case "sl":
                                                                    // Lines with flag_czfs other than 1 use the "0.####"
                                                                    // format, which drops trailing zeros, so 2.00 prints
                                                                    // "2". For lines with flag_czfs 1 the value keeps
                                                                    // decimal's default text, including any trailing
                                                                    // zeros it carries.
                                                                    decimal sl = line.sl.Digit(bgp.bgo.sl_print_digit);//默认2位
                                                                    col_text_value = sl.ToString();
                                                                    if (line.flag_czfs != 1)//不是重量类
                                                                    {
                                                                        sl = line.sl.Digit(bgp.bgo.sl_print_digit);
                                                                        col_text_value = sl.ToString("0.####");
                                                                    }
                                                                    break;
                                                                case "dj":
                                                                    // A positive dj_tj wins over dj, and either one is
                                                                    // rounded and given the currency symbol via
                                                                    // Format_money_symbol.
                                                                    col_text_value = line.dj_tj > decimal.Zero ? line.dj_tj.Digit(bgp.bgo.dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)
                                                                                : line.dj.Digit(bgp.bgo.dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);//默认2位
                                                                    break;
                                                                case "je":
                                                                    col_text_value = line.je_ys.Digit(bgp.bgo.je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);//默认2位
                                                                    break;
                                                                case "dj_ls":
                                                                    // The column alias is put before the price only when
                                                                    // editState is set.
                                                                    col_text_value = (col.editState ? col.alias : "")
                                                                        + line.dj_ls.Digit(bgp.bgo.dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);//默认2位						
                                                                    break;
                                                                case "dj_zk":
                                                                    // A zk of exactly 1 prints a single space. Otherwise
                                                                    // the factor times ten is shown with "折", so 0.85
                                                                    // prints "8.5折".
                                                                    col_text_value = line.zk == decimal.One ? " " : (line.zk * 10).ToString("0.####") + "折";//折扣2位
                                                                    break;
                                                                case "je_zk":
                                                                    // je_zk is je multiplied by zk, and je_zk_yh below
                                                                    // is the remainder je times (1 minus zk). For
                                                                    // example, je 100 with zk 0.8 gives 80 and 20.
                                                                    col_text_value = (line.je * line.zk).Digit(bgp.bgo.je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol).ToString();//默认2位
                                                                    break;
                                                                case "barcode":
                                                                    col_text_value = (line.barcode == null ? "" : line.barcode);
                                                                    break;
                                                                case "dw":
                                                                    col_text_value = line.dw;
                                                                    break;
                                                                case "xh":
                                                                    col_text_value = line.xh + ".";
                                                                    break;
                                                                case "bm":
                                                                    col_text_value = line.bm;
                                                                    break;
                                                                case "gg":
                                                                    col_text_value = line.gg;
                                                                    break;
                                                                case "je_yh_total":
                                                                    col_text_value = (line.je_yh_total).Digit(bgp.bgo.je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol).ToString();//默认2位
                                                                    break;
                                                                case "je_zk_yh":
                                                                    col_text_value = ((line.je * (decimal.One - line.zk)).Digit(bgp.bgo.je_print_digit)).Format_money_symbol(_pos_print_currency_symbol, _money_symbol).ToString();//默认2位
                                                                    break;
                                                                case "je_yh":
                                                                    col_text_value = line.je_yh.Digit(bgp.bgo.je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol).ToString();//默认2位
                                                                    break;
                                                                case "bz":
                                                                    col_text_value = line.bz?.ToString();
                                                                    // Only the text before the first "###" is shown, so
                                                                    // "less spicy###x" prints "less spicy". This column
                                                                    // never wraps.
                                                                    if (line.bz != null && line.bz.Contains("###"))
                                                                    {
                                                                        col_text_value = col_text_value.Split(new[] { "###" }, StringSplitOptions.None)[0];
                                                                    }
                                                                    isWrap = false;
                                                                    break;
                                                                case "sl_dw":
                                                                    string dw = line.dw;
                                                                    decimal sl_dw = line.sl.Digit(bgp.bgo.sl_print_digit);//默认2位
                                                                    col_text_value = sl_dw.ToString();
                                                                    if (line.flag_czfs != 1)//不是重量类
                                                                    {
                                                                        sl_dw = line.sl.Digit(bgp.bgo.sl_print_digit);
                                                                        col_text_value = sl_dw.ToString("0.####");
                                                                    }
                                                                    // sl_dw follows the same quantity formatting as sl
                                                                    // and then appends the unit with no space, such as
                                                                    // "2" plus dw.
                                                                    col_text_value = col_text_value + dw;
                                                                    break;
                                                                case "ls_dj":
                                                                    // ls_dj prints "list price/charged price", where the
                                                                    // charged price is dj_tj when positive and dj
                                                                    // otherwise. With dj_ls 10 and dj_tj 8 the text is
                                                                    // 10 and 8 joined by a slash.
                                                                    string tmpjg = line.dj_tj > decimal.Zero ? line.dj_tj.Digit(bgp.bgo.dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)
                                                                                : line.dj.Digit(bgp.bgo.dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);//默认2位
                                                                    col_text_value = line.dj_ls.Digit(bgp.bgo.dj_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol)//默认2位
                                                                        + "/" + tmpjg.ToString();
                                                                    break;
                                                                case "je_yh_all":
                                                                    isWrap = false;
                                                                    // With no discount, the column falls through to the
                                                                    // common print as plain je_ys. The inner break only
                                                                    // leaves the switch.
                                                                    decimal yhje = line.je_yh_total.Digit(bgp.bgo.je_print_digit);
                                                                    if (yhje == decimal.Zero)//没
                                                                    {
                                                                        col_text_value = line.je_ys.Digit(bgp.bgo.je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol);//默认2位
                                                                        break;
                                                                    }

                                                                    // With a discount, the column prints je_ys plus "/"
                                                                    // itself and passes the discount amount with an
                                                                    // Underline style. It then advances offset and uses
                                                                    // continue to skip the shared print below, so it
                                                                    // prints even when the column is hidden. It reads
                                                                    // valueStyle without a null guard.
                                                                    string col_text_value1 = line.je_ys.Digit(bgp.bgo.je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol).ToString() + "/";//实价+
                                                                    tmpFontSize2 = font_size;
                                                                    tmpFontSize2 = tmpFontSize2 + (int.Parse(col.valueStyle.fontSize) - 1);
                                                                    printer.PrintText(col_text_value1, tmpFontSize2, 
                                                                        col.valueStyle.align == "" || col.valueStyle.align == "left" ? StringAlignment.Near
                                                                                        : col.valueStyle.align == "center" ? StringAlignment.Center : StringAlignment.Far, 
                                                                                        float.Parse(col.width) / 100,
                                                                                        offset, 
                                                                                        col.valueStyle.fontWeight == "bold",
                                                                 isWrap, yhje.ToString(),   System.Drawing.FontStyle.Underline);
                                                                    offset += float.Parse(col.width) / 100;
                                                                    continue;
                                                                default:
                                                                    //行
                                                                    col_text_value = "";
                                                                    // Unknown keys are logged and leave an empty value.
                                                                    // The column still advances the offset below, so
                                                                    // later columns keep their positions.
                                                                    BaseBLL.Log.Info("后台模板打印 未识别键名:" + col.placeholder?.Replace("#{", "").Replace("}", ""));
                                                                    break;
                                                            }

                                                            tmpFontSize2 = font_size;
                                                            // Unlike the header code, this reads
                                                            // valueStyle.fontSize with no null fallback. A
                                                            // missing style or a non-numeric size throws, which
                                                            // ends the whole print through the outer catch.
                                                            tmpFontSize2 = tmpFontSize2 + (int.Parse(col.valueStyle.fontSize) - 1);

                                                            // Hidden columns print nothing, but the offset still
                                                            // advances past their width, so they leave empty
                                                            // space in body rows.
                                                            if (col.isShow)
                                                            {
                                                                printer.PrintText(col_text_value, tmpFontSize2, col.valueStyle.align == "" || col.valueStyle.align == "left" ? StringAlignment.Near
                                                               : col.valueStyle.align == "center" ? StringAlignment.Center : StringAlignment.Far, float.Parse(col.width) / 100,
                                                               offset,
                                                               col.valueStyle.fontWeight == "bold", isWrap);
                                                            }
                                                            offset += float.Parse(col.width) / 100;
                                                        }


                                                    }
                                                }
                                                offset = 0;          
                                                // The changed-price note prints for lines that are
                                                // not prize items and have flag_dj 1 and a positive
                                                // dj. It is skipped when dzc_type is "je", "zl_je"
                                                // or "je_zl", and it uses the amount digit setting.
                                                if (string.IsNullOrEmpty(line.spcashinfo) && line.flag_dj == 1 && line.dj > decimal.Zero
                                                    && line.dzc_type != "je" && line.dzc_type != "zl_je" && line.dzc_type != "je_zl")
                                                {
                                                    printer.NewRow();
                                                    printer.PrintText("【" + LangUtil.GetLanguageText_print("改价") + ":" + line.dj.Digit(bgp.bgo.je_print_digit).Format_money_symbol(_pos_print_currency_symbol, _money_symbol) + "】", tmpFontSize2, StringAlignment.Near, 1, 0, false, 
                                                        true, strFontFamily: "", fontstyle: System.Drawing.FontStyle.Regular);
                                                }
                                                if (line.flag_zk == 1)
                                                {
                                                    printer.NewRow();
                                                    // The discount note shows zk rounded with zk_digit,
                                                    // for example a zk of 0.9 shows inside the brackets.
                                                    printer.PrintText($"【{LangUtil.GetLanguageText_print("折扣")}:{line.zk.Digit(bgp.bgo.zk_digit)}】", tmpFontSize2, StringAlignment.Near, 1, 0, false, 
                                                        true, strFontFamily: "", fontstyle: System.Drawing.FontStyle.Regular);
                                                }

                                                // The taste JSON may come back null or with null
                                                // lists. Each case is replaced with empty objects so
                                                // the loops below can run without checks.
                                                Model.Tastes tastemodel = Utility.JsonConvert.DeserializeObject<Model.Tastes>(line.taste);

                                                System.Text.StringBuilder sb = new System.Text.StringBuilder();//口味
                                                System.Text.StringBuilder sbbz = new System.Text.StringBuilder();//备注
                                                if (tastemodel == null)
                                                {
                                                    tastemodel = new Model.Tastes();
                                                }
                                                if (tastemodel.jl == null)
                                                {
                                                    tastemodel.jl = new List<Model.Taste>();
                                                }
                                                if (tastemodel.kw == null)
                                                {
                                                    tastemodel.kw = new List<Model.Taste>();
                                                }
                                                // Every entry is prefixed with "；" and the first one
                                                // is removed afterwards. Flavours kw ["less spicy"]
                                                // and add-ons jl [{"egg", sl 2}] therefore give
                                                // "less spicy；egg*2", with add-on counts shown as
                                                // whole numbers.
                                                foreach (var item in tastemodel.kw)
                                                {
                                                    sb.Append("；");
                                                    sb.Append(item.text);
                                                }
                                                foreach (var item in tastemodel.jl)
                                                {
                                                    sb.Append("；");
                                                    sb.Append(item.text);
                                                    sb.Append("*");
                                                    sb.Append(item.sl.Digit(0));
                                                }
                                                // This note holds the full line remark, including
                                                // any part after "###" that the bz column cuts off.
                                                sbbz.Append(line.bz);

                                                if (sb.Length > 0)
                                                {
                                                    sb.Remove(0, 1);
                                                }
                                                // The taste and remark notes each start on a new
                                                // row, use the full width from the left edge, and
                                                // take bold from their controlling column.
                                                if (isTaTj && !string.IsNullOrEmpty(sb.ToString()))
                                                {
                                                    printer.NewRow();
                                                    printer.PrintText("【" + sb.ToString() + "】", tmpFontSize2, StringAlignment.Near, 1, 0, tjModel?.valueStyle?.fontWeight == "bold", true,
                                                        strFontFamily: "", fontstyle: System.Drawing.FontStyle.Regular);
                                                }

                                                if (isBz && !string.IsNullOrEmpty(sbbz.ToString()))
                                                {
                                                    printer.NewRow();
                                                    printer.PrintText("【" + sbbz.ToString() + "】", tmpFontSize2, StringAlignment.Near, 1, 0, gzkModel?.valueStyle?.fontWeight == "bold", true
                                                        , strFontFamily: "", fontstyle: System.Drawing.FontStyle.Regular);
                                                }

                                                // Every order line ends with a row break. isNewLine
                                                // is cleared so the component loop does not add a
                                                // second one.
                                                printer.NewRow();
                                                isNewLine = false;
                                            }
                                        }
                                    }
                                    else if (component.type == "logo")
                                    {
                                        // A logo's placeholder is used as the image address. A
                                        // hidden logo or an empty address prints nothing and skips
                                        // the component's trailing row break.
                                        if (!component.isShow || string.IsNullOrEmpty(component.placeholder))
                                        {
                                            continue;
                                        }

                                        StringAlignment alignment = component.valueStyle?.align == "" ? StringAlignment.Near :
                                            component.valueStyle?.align == "left" ? StringAlignment.Near :
                                             component.valueStyle?.align == "center" ? StringAlignment.Center : StringAlignment.Far;
                                        try
                                        {
                                            // The download uses NewWebClient with 3000 passed to
                                            // its constructor. Any failure, such as a network or
                                            // image decoding error, is swallowed, so the ticket
                                            // prints without the logo.
                                            NewWebClient client = new NewWebClient(3000);

                                            Image image = Image.FromStream(client.OpenRead(component.placeholder));
                                            int imageWidth = image.Width;
                                            int imageHeight = image.Height;
                                            int widht = component.width;
                                            printer.NewRow();
                                            // The image starts on a new row and prints at its own
                                            // pixel width and height, aligned like text.
                                            printer.PrintImage(image, alignment, imageWidth, imageHeight);
                                        }
                                        catch (Exception ex)
                                        {

                                        }


                                    }




                                    if (isNewLine)
                                    {
                                        // This break is skipped for inline placeholders, empty
                                        // text and grid bodies, each of which handles its own row
                                        // ending.
                                        printer.NewRow();//增加空白行
                                    }


                                }
                                // A separator follows the row only when the template row allows it
                                // and isTaBlank is still set.
                                if (row.showLine && isTaBlank)
                                {
                                    printer.PrintLine(9);
                                    printer.NewRow();
                                }
                            }
                        }



                        // Finish is called once per ticket on the printer created for it. For
                        // printtype 3 that means one job per line and copy.
                        printer.Finish("");


                    }

                    // The shared bgp.br is marked successful after each copy, but the method's
                    // return value stays ret.
                    this.bgp.br.Success = true;

                }
            }
            catch (Exception e)
            {
                // Any exception, from parsing template numbers to printer errors, stops the
                // remaining tickets and copies. It is logged and reported through ret.
                ret.Success = false;
                ret.Message.Add(e.Message);
                Log.Error(e);
            }
            return ret;
        }

       
    }
}
