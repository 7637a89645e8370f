/*
 * Reads key/value text pairs from spreadsheet files into a shared dictionary once per process, and
 * applies them to a form when the current language is English. On form close it writes any pending
 * language rows back to the spreadsheet. The style extension walks a control's children and
 * recolors labels, text boxes, radio controls, panels and titles from UIConfig colors. Controls
 * whose current colors match certain fixed values are left as they are.
 */
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using JalriMex.DBAPI.Utility;
using MiniExcelLibs;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    class LangController:BaseUtil
    {
        #region 控制與語言相關的函式
        /// <summary>
        /// Guards Init so the files are read only on the first Load call; later calls reuse the
        /// dictionary already filled.
        /// </summary>
        static bool _init = false;
        public static void Load(Form _this)
        {
            // Init must run before GetLang so the dictionary is filled before any form text is
            // looked up.
            Init();
            if (LangUtil.Lang == MultiLang.en_us)
                _this.GetLang();
        }

        private static void Init()
        {
            if (_init == true)
                return;

            _init = true;

            // Both files feed the same shared dictionary. TryAdd keeps the first value seen for a
            // key, so a key loaded from the backup file is not replaced by a row in the main file.
            var o_dic = ConcurrentUtil.LangsExist;

            var f_bck = DirUtil.LangInit;

            // The backup file is read first and then deleted, so its rows are merged only once.
            // Its keys take priority over the main file for this run.
            if (File.Exists(f_bck) == true)
            {
                 using (var fs = File.OpenRead(f_bck))
                {
                    // Query is called without a header row, so each row's A and B are its first
                    // two columns (key, text). The first sheet row is read as data too.
                    foreach (var row in fs.Query(excelType: MiniExcelLibs.ExcelType.UNKNOWN))
                    {
                        o_dic.TryAdd(row.A, row.B);
                    }
                }
                // A failed delete is ignored; the rows are already loaded. The file stays and is
                // read again on the next start.
                try
                {
                    File.Delete(f_bck);
                }
                catch { }
            }

            var f = DirUtil.LangExcel;
            if (File.Exists(f) == true)
            {
                // Read after the backup. If neither file exists, the dictionary stays empty and
                // Init still counts as done.
                using (var fs = File.OpenRead(f))
                {
                    foreach (var row in fs.Query(excelType: MiniExcelLibs.ExcelType.UNKNOWN))
                    {
                        o_dic.TryAdd(row.A, row.B);
                    }

                    return;
                }
            }
        }

        /// <summary>
        /// One slot, so saves started by several forms closing close together run one at a time and
        /// never write the file at the same time.
        /// </summary>
        static readonly SemaphoreSlim _fileLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Runs the save on a pool thread so closing the window does not wait on file I/O; the
        /// close is never cancelled, and is delayed only when the last open form closes so the
        /// save finishes before the process exits.
        /// </summary>
        public static void FormClosing(object sender, FormClosingEventArgs e)
        {
            var task = Task.Run(async () =>
            {
                // Waits for any earlier close's save to finish; the finally block releases the
                // slot even if SetLang or SaveAs throws.
                await _fileLock.WaitAsync();
                try
                {
                    // The file is written only when the result is non-null and its first element
                    // has entries. Otherwise the existing spreadsheet is left untouched.
                    var new_lang = await LangUtils.SetLang();

                    //如果還有資料要存檔
                    if (new_lang != null && new_lang[0].Count > 0)
                    {
                        Log.Info("JalriMex.CcTool=>Update Language.xlsx");

                        // overwriteFile replaces the whole main file with new_lang, so the new
                        // content must hold every row that should remain.
                        MiniExcel.SaveAs(DirUtil.LangExcel, new_lang, sheetName: "Sheet1", excelType: MiniExcelLibs.ExcelType.UNKNOWN, overwriteFile: true);
                    }
                }
                finally
                {
                    _fileLock.Release();
                }
            });

            // The closing form is still counted in OpenForms during FormClosing. A count of 1
            // therefore means this is the last form, and only then does the UI thread block.
            if (Application.OpenForms.Count <= 1)
            {
                try
                {
                    // Exceptions from the save come out wrapped in AggregateException and are
                    // dropped, so a failed save never stops the close.
                    task.Wait();
                }
                catch (AggregateException) { }
            }
        }
        #endregion
    }
    public static class StyleController 
    {
        /// <summary>
        /// Extension on any Control. It recolors the controls returned by Find&lt;Control&gt;(true)
        /// according to their type, checked in order LabelEx, TextBoxEx, RadioBoxEx, RadioEx,
        /// TextBox, Panel. TitleEx is checked separately for every control.
        /// </summary>
        public static void SetStyle(this Control _this)
        {
            try
            {
                //FrmKeyboardNew 不要更改鮫實際應用需求
                if (_this is JalriMex.UI.FrmKeyboardNew)
                    return;

                // Inside the ForEach lambda, return skips only the current control, not the rest.
                _this.Controls.Find<Control>(true).ForEach(c =>
                {
                    LabelEx lbl_tmp = c as LabelEx;
                    if (lbl_tmp != null)
                    {
                        // LabelEx controls with any of these exact back or border colors keep
                        // their existing look.
                        if (lbl_tmp._BackColor == System.Drawing.Color.FromArgb(253, 253, 253))
                            return;
                        if (lbl_tmp._BackColor == System.Drawing.Color.FromArgb(241, 244, 254))
                            return;
                        if (lbl_tmp._BackColor == System.Drawing.Color.FromArgb(239, 77, 125))
                            return;
                        if (lbl_tmp._BackColor == System.Drawing.Color.FromArgb(30, 113, 172))
                            return;
                        if (lbl_tmp._BorderColor == System.Drawing.Color.FromArgb(101, 133, 242))
                            return;

                        // Color equality also compares whether a color is named. The named
                        // Gainsboro tested below is therefore not caught by this FromArgb(220,
                        // 220, 220) check.
                        if (lbl_tmp._BackColor == System.Drawing.Color.FromArgb(220, 220, 220))
                            return;

                        if (lbl_tmp._BorderColor == System.Drawing.Color.FromArgb(219, 235, 255))
                            return;

                        // Gainsboro-backed or 228-gray-bordered labels only get the theme font
                        // color; their back and border colors stay.
                        if (lbl_tmp._BackColor == System.Drawing.Color.Gainsboro || lbl_tmp._BorderColor == System.Drawing.Color.FromArgb(228, 228, 228))
                        {
                            lbl_tmp.ForeColor = UIConfig.GetColor.FontColor;
                        }
                        else if (lbl_tmp._BackColor == System.Drawing.Color.Transparent || lbl_tmp._BackColor == System.Drawing.Color.White)
                        {
                            // Transparent or white labels keep their background and take the
                            // button color as border and text color. This gives an outlined look.
                            lbl_tmp._BorderColor = UIConfig.GetColor.BtnBackColor;
                            lbl_tmp.ForeColor = UIConfig.GetColor.BtnBackColor;
                        }
                        else if (lbl_tmp._BackColor != System.Drawing.Color.Transparent)
                        {
                            // Any other background, for example FromArgb(0, 0, 0), becomes a
                            // filled button: back BtnBackColor, text BtnFontColor.
                            lbl_tmp._BackColor = UIConfig.GetColor.BtnBackColor;
                            lbl_tmp.ForeColor = UIConfig.GetColor.BtnFontColor;
                        }
                    }
                    else
                    {
                        TextBoxEx txt_tmp = c as TextBoxEx;

                        if (txt_tmp != null)
                        {
                            // Each TextBoxEx's own inner panels, labels and text boxes are
                            // recolored. Any part whose background is exactly 228 gray is skipped.
                            txt_tmp.Controls.Find<Control>(true).ForEach(_c =>
                            {
                                var p = _c as Panel;
                                if (p != null)
                                {
                                    if (p.BackColor != System.Drawing.Color.FromArgb(228, 228, 228) && p.BackColor != System.Drawing.Color.Gainsboro)
                                    {
                                        // Inner panels here take HeadFontColor as their
                                        // background, while inner labels and text boxes get
                                        // BackColor.
                                        p.BackColor = UIConfig.GetColor.HeadFontColor;
                                    }
                                }
                                var l = _c as Label;
                                if (l != null)
                                {
                                    if (l.BackColor != System.Drawing.Color.FromArgb(228, 228, 228))
                                    {
                                        l.BackColor = UIConfig.GetColor.BackColor;
                                        l.ForeColor = UIConfig.GetColor.HeadFontColor;
                                    }
                                }
                                var t = _c as TextBox;
                                if (t != null)
                                {
                                    if (t.BackColor != System.Drawing.Color.FromArgb(228, 228, 228))
                                    {
                                        t.BackColor = UIConfig.GetColor.BackColor;
                                        t.ForeColor = UIConfig.GetColor.HeadFontColor;
                                    }
                                }

                            });
                        }
                        else
                        {
                            // Same pattern for RadioBoxEx, except its inner panels use BackColor
                            // and are skipped only on 228 gray, not on Gainsboro.
                            RadioBoxEx rb_tmp = c as RadioBoxEx;

                            if (rb_tmp != null)
                            {
                                rb_tmp.Controls.Find<Control>(true).ForEach(_c =>
                                {
                                    var p = _c as Panel;
                                    if (p != null)
                                    {
                                        if (p.BackColor != System.Drawing.Color.FromArgb(228, 228, 228))
                                            p.BackColor = UIConfig.GetColor.BackColor;
                                    }
                                    var l = _c as Label;
                                    if (l != null)
                                    {
                                        if (l.BackColor != System.Drawing.Color.FromArgb(228, 228, 228))
                                        {
                                            l.BackColor = UIConfig.GetColor.BackColor;
                                            l.ForeColor = UIConfig.GetColor.HeadFontColor;
                                        }
                                    }
                                    var t = _c as TextBox;
                                    if (t != null)
                                    {
                                        if (t.BackColor != System.Drawing.Color.FromArgb(228, 228, 228))
                                        {
                                            t.BackColor = UIConfig.GetColor.BackColor;
                                            t.ForeColor = UIConfig.GetColor.HeadFontColor;
                                        }
                                    }
                                });
                            }
                            else
                            {
                                // For RadioEx only inner labels are recolored; other inner parts
                                // keep their colors.
                                RadioEx r_tmp = c as RadioEx;

                                if (r_tmp != null)
                                {
                                    r_tmp.Controls.Find<Control>(true).ForEach(_c =>
                                    {
                                        var l = _c as Label;
                                        if (l != null)
                                        {
                                            if (l.BackColor != System.Drawing.Color.FromArgb(228, 228, 228))
                                            {
                                                l.BackColor = UIConfig.GetColor.BackColor;
                                                l.ForeColor = UIConfig.GetColor.HeadFontColor;
                                            }
                                        }
                                    });
                                }
                                else
                                {
                                    // A plain TextBox not inside the types above gets theme back
                                    // and head font colors unless it is 228 gray.
                                    TextBox t_tmp = c as TextBox;
                                    if (t_tmp != null)
                                    {
                                        if (t_tmp.BackColor != System.Drawing.Color.FromArgb(228, 228, 228))
                                        {
                                            t_tmp.BackColor = UIConfig.GetColor.BackColor;
                                            t_tmp.ForeColor = UIConfig.GetColor.HeadFontColor;
                                        }
                                    }
                                    else
                                    {
                                        // A plain Panel is skipped when its color is 228 gray or
                                        // the named Gainsboro; any other color becomes the theme
                                        // BackColor.
                                        Panel p_tmp = c as Panel;
                                        if (p_tmp != null)
                                        {
                                            if (p_tmp.BackColor != System.Drawing.Color.FromArgb(228, 228, 228) && p_tmp.BackColor != System.Drawing.Color.Gainsboro)
                                                p_tmp.BackColor = UIConfig.GetColor.BackColor;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // This check sits outside the if/else chain, so it runs for every control
                    // regardless of the earlier branches.
                    TitleEx t_ex = c as TitleEx;
                    if (t_ex != null)
                    {
                        // Titles that show an image are left alone; imageless ones get the header
                        // colors on their inner parts and on themselves.
                        if(t_ex.Image== null)
                        {
                            t_ex.Controls.Find<Control>(true).ForEach(_c =>
                            {
                                var p = _c as Panel;
                                if (p != null)
                                {
                                    if (p.BackColor != System.Drawing.Color.FromArgb(228, 228, 228))
                                        p.BackColor = UIConfig.GetColor.HeadBackColor;
                                }

                                var l = _c as Label;
                                if (l != null)
                                {
                                    if (l.BackColor != System.Drawing.Color.FromArgb(228, 228, 228))
                                    {
                                        l.BackColor = UIConfig.GetColor.HeadBackColor;
                                        l.ForeColor = UIConfig.GetColor.HeadFontColor;
                                    }
                                }
                            });
                            t_ex.BackColor = UIConfig.GetColor.HeadBackColor;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // Any exception stops the walk. Controls already recolored keep their new colors
                // and the rest are left unchanged, with no error raised to the caller.
                _ = ex.Message;
            }
        }
    }
}
