/*
 * Edits scale hotkey rows in the grid. Save writes every row, Delete removes the ticked rows, and
 * Import adds rows read from an .xlsx file. After each action, the first message of the result is
 * shown and the grid is reloaded from Tb_Scale_HotkeyBLL.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using MiniExcelLibs;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 电子秤热键：编辑、从 Excel 导入（列：商品编码、快捷键）、删除
    /// </summary>
    public class FrmScaleHotKey : FrmGridDialog
    {
        public ITb_Scale_HotkeyBLL Tb_Scale_HotkeyBLL { get; set; }

        public FrmScaleHotKey()
        {
            InitializeComponent("FrmScaleHotKey", "秤热键", 800, 560);
            AddButton("关闭", (_o, _e) => this.Close());
            AddButton("删除", BtnDel_Click);
            AddButton("保存", BtnSave_Click);
            AddButton("导入", BtnImport_Click);
            this.Load += (_o, _e) => BindData();
        }

        private void BindData()
        {
            // Rows are numbered from 1 in the order GetList returns them.
            var list = Tb_Scale_HotkeyBLL.GetList();
            int xh = 0;
            list.ForEach(t => t.xh = ++xh);
            dgv1.Fill(list, true);
        }

        private List<Tb_Scale_Hotkey_Query> Rows()
        {
            // Commits the cell being edited so its value is included in the saved rows.
            dgv1.dgv.EndEdit();
            return (dgv1.dgv.DataSource as IEnumerable<Tb_Scale_Hotkey_Query>)?.ToList() ?? new List<Tb_Scale_Hotkey_Query>();
        }

        private void Show(BaseResult result)
        {
            using (var msg = new Messages(result.Message.FirstOrDefault() ?? "", true, true))
            {
                msg.ShowDialog(this);
            }
            // Reloads the grid after every action, which discards edits that were not saved.
            BindData();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            var now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Every row is saved, ticked or not. An existing create time is kept and a new row
            // gets now. Every row's edit time is set to the same now value.
            Show(Tb_Scale_HotkeyBLL.AddRang(Rows().Select(t => new Tb_Scale_Hotkey { id = t.id, id_shopsp = t.id_shopsp, barcode = t.barcode, hotkey = t.hotkey, rq_create = t.rq_create ?? now, rq_edit = now }).ToList()));
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            // Only ticked rows are deleted, and only their id and barcode are passed on.
            Show(Tb_Scale_HotkeyBLL.Delete(Rows().Where(t => t.check).Select(t => new Tb_Scale_Hotkey { id = t.id, barcode = t.barcode }).ToList()));
        }

        private void BtnImport_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Microsoft Excel files(*.xlsx)|*.xlsx" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                var now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // MiniExcel maps header cells to Tb_Scale_Hotkey_Import properties by name, so the
                // sheet needs the columns 商品编码 and 快捷键. Rows with no code are dropped, and the new
                // rows get no id.
                var list = MiniExcel.Query<Tb_Scale_Hotkey_Import>(dialog.FileName)
                    .Where(t => !string.IsNullOrEmpty(t.商品编码))
                    .Select(t => new Tb_Scale_Hotkey { barcode = t.商品编码, hotkey = t.快捷键, rq_create = now, rq_edit = now })
                    .ToList();
                Show(Tb_Scale_HotkeyBLL.Import(list));
            }
        }
    }
}
