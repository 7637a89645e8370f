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
    public class FrmScaleHotKey : FrmBase
    {
        public ITb_Scale_HotkeyBLL Tb_Scale_HotkeyBLL { get; set; }

        public FrmScaleHotKey()
        {
            InitializeComponent();
            AddButton("关闭", (_o, _e) => this.Close());
            AddButton("删除", BtnDel_Click);
            AddButton("保存", BtnSave_Click);
            AddButton("导入", BtnImport_Click);
            this.Load += (_o, _e) => BindData();
        }

        private void BindData()
        {
            var list = Tb_Scale_HotkeyBLL.GetList();
            int xh = 0;
            list.ForEach(t => t.xh = ++xh);
            dgv1.Fill(list, true);
        }

        private List<Tb_Scale_Hotkey_Query> Rows()
        {
            dgv1.dgv.EndEdit();
            return (dgv1.dgv.DataSource as IEnumerable<Tb_Scale_Hotkey_Query>)?.ToList() ?? new List<Tb_Scale_Hotkey_Query>();
        }

        private void Show(BaseResult result)
        {
            using (var msg = new Messages(result.Message.FirstOrDefault() ?? "", true, true))
            {
                msg.ShowDialog(this);
            }
            BindData();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            var now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Show(Tb_Scale_HotkeyBLL.AddRang(Rows().Select(t => new Tb_Scale_Hotkey { id = t.id, id_shopsp = t.id_shopsp, barcode = t.barcode, hotkey = t.hotkey, rq_create = t.rq_create ?? now, rq_edit = now }).ToList()));
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            Show(Tb_Scale_HotkeyBLL.Delete(Rows().Where(t => t.check).Select(t => new Tb_Scale_Hotkey { id = t.id, barcode = t.barcode }).ToList()));
        }

        private void BtnImport_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Microsoft Excel files(*.xlsx)|*.xlsx" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                var now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                var list = MiniExcel.Query<Tb_Scale_Hotkey_Import>(dialog.FileName)
                    .Where(t => !string.IsNullOrEmpty(t.商品编码))
                    .Select(t => new Tb_Scale_Hotkey { barcode = t.商品编码, hotkey = t.快捷键, rq_create = now, rq_edit = now })
                    .ToList();
                Show(Tb_Scale_HotkeyBLL.Import(list));
            }
        }

        #region 设计器
        private TitleEx lblTitle;
        private JalriMex.UI.DataGridViewEx dgv1;
        private FlowLayoutPanel PNLButtons;

        private void InitializeComponent()
        {
            this.lblTitle = new TitleEx();
            this.dgv1 = new JalriMex.UI.DataGridViewEx();
            this.PNLButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Size = new System.Drawing.Size(800, 40);
            this.lblTitle.Text = "秤热键";
            this.dgv1.BackColor = System.Drawing.Color.White;
            this.dgv1.Dock = DockStyle.Fill;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Title = "";
            this.PNLButtons.Dock = DockStyle.Bottom;
            this.PNLButtons.FlowDirection = FlowDirection.RightToLeft;
            this.PNLButtons.Size = new System.Drawing.Size(800, 54);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.PNLButtons);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmScaleHotKey";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "秤热键";
            this.ResumeLayout(false);
            MoveControl(lblTitle);
        }

        /// <summary>
        /// 底部按钮，按添加顺序从右往左排列
        /// </summary>
        private LabelEx AddButton(string text, EventHandler click)
        {
            var btn = new LabelEx
            {
                _BackColor = System.Drawing.Color.FromArgb(101, 133, 243),
                _Border = 0,
                _Radius = 10,
                Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.White,
                Margin = new Padding(10, 10, 0, 10),
                Size = new System.Drawing.Size(90, 34),
                Text = text.ToLang(),
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };
            btn.Click += click;
            PNLButtons.Controls.Add(btn);
            return btn;
        }
        #endregion
    }
}
