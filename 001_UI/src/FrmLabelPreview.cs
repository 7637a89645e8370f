/*
 * Previews labels by drawing each item with the stored label design and can optionally print them.
 * Load deserializes Designfile into a list of Ts_LabelAttribute and builds one ParameterModel from
 * local settings and the logon. It then draws up to _max_preview items, each as its own bitmap
 * shown in a PictureBox. Draw renders each design element as either a barcode image or aligned
 * text. Print runs PrinterLableBLL on the full list in the background and closes with OK on
 * success.
 */
using BLL;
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
    /// 标签预览：按标签格式画出要打印的标签；isprint 为 true 时可直接打印
    /// </summary>
    public partial class FrmLabelPreview : FormBase
    {
        /// <summary>
        /// 预览最多画出的标签数
        /// </summary>
        private const int _max_preview = 60;
        private Ts_LabelFormat _labelformat;
        private List<Tb_Shopsp_Query> _list;

        public FrmLabelPreview(Ts_LabelFormat labelformat, List<Tb_Shopsp_Query> list, string title = "标签预览", bool isprint = false)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            _labelformat = labelformat;
            // A null list becomes empty. The count shows every item even though at most
            // _max_preview are drawn.
            _list = list ?? new List<Tb_Shopsp_Query>();
            labelTitle.Text = title;
            btnPrint.Visible = isprint;
            lblCount.Text = string.Format("{0}：{1}", "标签数".Tolang(), _list.Count);
        }

        private void FrmLabelPreview_Load(object sender, EventArgs e)
        {
            // Without a format or a design, the count text is replaced by a message and nothing is
            // drawn.
            if (_labelformat == null || string.IsNullOrEmpty(_labelformat.Designfile))
            {
                lblCount.Text = LangUtil.GetLanguageText("未配置标签打印");
                return;
            }
            // A null deserialize result gives an empty design, so each label is drawn as a blank
            // white rectangle.
            List<Ts_LabelAttribute> design = _labelformat.Designfile.DeserializeObject<List<Ts_LabelAttribute>>() ?? new List<Ts_LabelAttribute>();
            // Local settings and the shop name are read once here and shared by every label drawn.
            var locals = new Ts_LocalBLL().Get();
            // dj_digit is fixed at 2. The shop name falls back to Tb_ShopBLL's item when
            // LogonModel.shop is null.
            ParameterModel local = new ParameterModel
            {
                dzc_code = locals.FirstOrDefault(t => t.bm == "dzc_code")?.value,
                mc_shop = LogonModel.shop?.mc ?? new Tb_ShopBLL().GetItem()?.mc,
                bm_user = LogonModel.user?.name,
                dj_digit = 2,
                unit_type = locals.FirstOrDefault(t => t.bm == "unit_type")?.value,
                cc_unit_type = locals.FirstOrDefault(t => t.bm == "cc_unit_type")?.value
            };
            // Unparsable sizes leave 0, and the Math.Max below turns that into 1. Example: Width
            // "abc" and Height "40" give a 1×40 bitmap.
            int.TryParse(_labelformat.Width, out int width);
            int.TryParse(_labelformat.Height, out int height);
            // Example: 150 items draw 60 pictures while the count still shows 150.
            foreach (Tb_Shopsp_Query item in _list.Take(_max_preview))
            {
                container.Controls.Add(new PictureBox()
                {
                    BorderStyle = BorderStyle.FixedSingle,
                    Image = Draw(design, item, local, Math.Max(width, 1), Math.Max(height, 1)),
                    Margin = new Padding(8),
                    SizeMode = PictureBoxSizeMode.AutoSize
                });
            }
        }

        /// <summary>
        /// 按标签设计画一张标签（与标签打印相同的字段、字体和条码）
        /// </summary>
        private Image Draw(List<Ts_LabelAttribute> design, Tb_Shopsp_Query item, ParameterModel local, int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);
            // A new pair of BLL objects is created for every label drawn.
            LabelBLL format = new LabelBLL();
            using (Graphics g = Graphics.FromImage(bmp))
            using (SolidBrush br = new SolidBrush(Color.Black))
            {
                g.Clear(Color.White);
                foreach (Ts_LabelAttribute ts in design)
                {
                    // Each element has its own try, so a failing element is logged and skipped and
                    // the rest of the label is still drawn.
                    try
                    {
                        // Any field name containing "barcode" is drawn as a barcode from the
                        // item's barcode text instead of as text.
                        if (!string.IsNullOrEmpty(ts.LabelField) && ts.LabelField.Contains("barcode"))
                        {
                            // For 90 or 270 degree angles the element's Width is passed as the
                            // height. Example: Width 200, Height 50, Angle 90 gives h 200.
                            int h = ts.Angle == 90 || ts.Angle == 270 ? ts.Width : ts.Height;
                            Image barcodeImage = BarcodeUtil.Builder((Model.Enums.NType)ts.BarcodeFormat, format.Shopsp.GetBarcode(item), ts.Width, h, ts.Angle, imgMargin: 4, scaleFactor: 1);
                            g.DrawImage(barcodeImage, ts.X, ts.Y);
                            continue;
                        }
                        // An element with no field prints its fixed LabelName; otherwise the field
                        // is converted from the item and local settings.
                        string labelvalue = string.IsNullOrEmpty(ts.LabelField) ? ts.LabelName : format.Label.ConvertForamt(ts.LabelField, item, local);
                        // TextAlign 1 is left, 2 is right and any other value is centered; text
                        // starts at the top of its box.
                        StringFormat sf = new StringFormat()
                        {
                            Alignment = ts.TextAlign == 1 ? StringAlignment.Near : (ts.TextAlign == 2 ? StringAlignment.Far : StringAlignment.Center),
                            LineAlignment = StringAlignment.Near
                        };
                        // The font size is in pixels, 12 when FontSize is 0 or less. FontStyle "1"
                        // is bold and anything else is regular.
                        using (Font font = new Font(new FontFamily(ts.FontFamily ?? "微软雅黑"), ts.FontSize > 0 ? ts.FontSize : 12, ts.FontStyle == "1" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel))
                        {
                            g.DrawString(labelvalue, font, br, new Rectangle(ts.X, ts.Y, ts.Width, ts.Height), sf);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("标签预览:" + ex.Message);
                    }
                }
            }
            // The returned bitmap becomes the PictureBox image in Load.
            return bmp;
        }

        /// <summary>
        /// 取值和条码所用的 BLL
        /// </summary>
        private class LabelBLL
        {
            /// <summary>
            /// Shopsp supplies the barcode text and Label converts a field into display text.
            /// </summary>
            public Tb_ShopspBLL Shopsp = new Tb_ShopspBLL();
            public Ts_LabelFormatBLL Label = new Ts_LabelFormatBLL();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // With no items, the button does nothing.
            if (_list.Count == 0) return;
            this.DoWorkAsync(br =>
            {
                // Prints the whole list, not only the previewed items; the second delegate reads
                // the Success set here.
                br.Success = new PrinterLableBLL(_list, _labelformat).print();
                return br;
            }, br =>
            {
                if (!br.Success)
                {
                    // On failure the message shows and the form stays open so the user can retry.
                    using (Messages frm = new Messages("标签打印失败,请检查标签打印设置", true)) { frm.ShowDialog(this); }
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            });
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
