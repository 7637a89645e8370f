/*
 * Opens the customer display as an ordinary centred window at four fifths of the primary working
 * area and fills it with three sample lines once it is shown. The inherited display layout is
 * reused; only placement, the close button and the sample data differ.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 客显预览：按客显设置（ts_local 的 fp_* 项，由 FrmViceScreen 读取）在主屏上以窗口显示客显画面，
    /// 填入示例商品；点击关闭或按 Esc 关闭
    /// </summary>
    public partial class FrmViceScreenPreview : FrmViceScreen
    {
        public FrmViceScreenPreview()
        {
            InitializeComponent();
            WindowState = FormWindowState.Normal;
            StartPosition = FormStartPosition.CenterScreen;
            var area = Screen.PrimaryScreen.WorkingArea;
            // Multiplying before dividing keeps integer precision: a 1920×1040 working area gives
            // a 1536×832 window.
            Size = new Size(area.Width * 4 / 5, area.Height * 4 / 5);
        }

        /// <summary>
        /// 预览留在主屏：不触发客显移到副屏（或无副屏时隐藏）的位置处理
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            // base is not called, so inherited location handling and LocationChanged handlers are
            // skipped, while OnMove still raises Move.
            OnMove(e);
        }

        private void FrmViceScreenPreview_Shown(object sender, EventArgs e)
        {
            // Done on Shown because the client width is final by then; a client width of 1500 puts
            // the button at x = 1500 − 130 − 10 = 1360.
            btnClose.Location = new Point(ClientSize.Width - btnClose.Width - 10, 10);
            btnClose.BringToFront();
            var lines = new List<Line>();
            for (int i = 1; i <= 3; i++)
            {
                // Prices are 10, 20 and 30 with every price field equal, so no discount appears
                // and the total passed to Fill is 60.
                decimal dj = 10 * i;
                lines.Add(new Line()
                {
                    xh = i,
                    mc = LangUtil.GetLanguageText("示例商品") + i,
                    sl = 1,
                    dj = dj,
                    dj_ls = dj,
                    dj_hy = dj,
                    je = dj,
                    je_ys = dj
                });
            }
            Fill(lines, lines.Sum(t => t.je_ys));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
