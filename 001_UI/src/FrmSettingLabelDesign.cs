/*
 * Turns a stored label template into an editable preview and back again. GetLabel rebuilds the
 * template's items as child Labels of a canvas shown at twice the stored size, and SetLabel reads
 * those Labels back into a Ts_LabelFormat for saving, export or change detection. Each canvas
 * Label carries its item data in its own properties: Tag holds the field code, "none_border" for
 * free text, or image bytes; AccessibleName holds the rotation angle; AccessibleDescription holds
 * the barcode format. The selected item is the one whose BackColor equals _selectBackColor, and
 * the move, resize, style and delete handlers act on it. Load must call Calcsale before any unit
 * conversion, because pxwidth starts at 0.
 */
using BLL;
using IBLL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using UI.Properties;
using Utility;
using Newtonsoft;
using System.Xml;

namespace UI
{
    public partial class FrmSettingLabelDesign : FormBase
    {
        /// <summary>
        /// The preview surface. Load creates it and places it in PANEL3, so every handler that
        /// touches it assumes Load has already run. Its child Labels are the design items.
        /// </summary>
        Label canvas;

        /// <summary>
        /// Set to true after a successful save, so Exit_Click stops asking about an unsaved new
        /// label.
        /// </summary>
        bool _Flag = false;
        /// <summary>
        /// The template being edited. GetLabel doubles its Height and Width strings in place, so
        /// _labelModel_w and _labelModel_h keep the original values.
        /// </summary>
        public Ts_LabelFormat _labelModel;

        /// <summary>
        /// Stored values are multiplied by this on load and integer-divided by it in SetLabel. With
        /// 2, a stored X of 13 shows at 26 px, and an odd 27 px saves back as 13.
        /// </summary>
        private int _multiple = 2;//预览标签样式的倍数(防止标签打印内容模糊不清)

        /// <summary>
        /// Screen cursor position at the previous drag step. Label_MouseMove moves the item by the
        /// difference since then and then refreshes this value.
        /// </summary>
        Point _Point;

        /// <summary>
        /// Preview pixels per millimetre, set by Calcsale to 4 × _multiple = 8. Both unit
        /// conversions and the ruler tick spacing use it.
        /// </summary>
        private float pxwidth;

        /// <summary>
        /// Starting number for the horizontal ruler captions; SetXAxis adds 10 to it at each long
        /// tick.
        /// </summary>
        private readonly double checkPaperWidth;

        /// <summary>
        /// Starting number for the vertical ruler captions, used by SetYAxis in the same way.
        /// </summary>
        private readonly double checkPaperHeight;

        /// <summary>
        /// Sample data encoded into every barcode and tracing-code preview image.
        /// </summary>
        private string _barcode = "6920174736922";

        /// <summary>
        /// Selection marker, one step off pure white. A selected Label looks white but can be told
        /// apart by comparing BackColor. Label_Click sets it on the clicked item and resets all
        /// others to White.
        /// </summary>
        private Color _selectBackColor = Color.FromArgb(254, 254, 254);

        /// <summary>
        /// Scale factor for the ruler tick positions. At 1, a tick lands every pxwidth pixels.
        /// </summary>
        private readonly float c = 1f;

        /// <summary>
        /// Font and pen used by CanvasPanel_Paint and the two ruler methods to draw the frame, the
        /// ticks and the captions.
        /// </summary>
        private readonly Font font = new Font("微软雅黑", 8f, FontStyle.Regular);
        private readonly Pen penG = new Pen(Color.FromArgb(51, 51, 51));

        /// <summary>
        /// Toggle state shared by the three alignment panels in FontStyle_Click. It is true while
        /// the last clicked panel was turned on.
        /// </summary>
        bool flags;

        /// <summary>
        /// Highlight colour for the active alignment panel. LabelFont_NumericValueChanged reads the
        /// alignment back by comparing each panel's BackColor with it.
        /// </summary>
        Color color = Color.FromArgb(30, 180, 152);

        /// <summary>
        /// Every resizable item is passed to pb.WireControl, and the handlers that move, restyle or
        /// delete items call pb.Remove first.
        /// </summary>
        private PickBox pb = new PickBox();

        /// <summary>
        /// Load filters the barcode type list by this: type 2 keeps only enum value 15, and type 1
        /// keeps every value except 15.
        /// </summary>
        public int labelType = 1;//标签的类型，1为单品标签  2为箱码标签
        /// <summary>
        /// Original Width and Height strings of the template, captured in the constructor before
        /// GetLabel doubles them. xLabel1_Click restores them when resetting to the default.
        /// </summary>
        public string _labelModel_w = "0";
        public string _labelModel_h = "0";


        /// <summary>
        /// Data access for templates (lookup by ID, full list, add, update) and for the list of
        /// insertable fields.
        /// </summary>
        public Ts_LabelFormatBLL Ts_LabelFormatBLL = new Ts_LabelFormatBLL();
        public Ts_LabelType_ColumnBLL Ts_LabelTypeColumnBLL = new Ts_LabelType_ColumnBLL();


        /// <summary>
        /// Only stores state; the canvas and the lists are built in Load. When isadd is true,
        /// txt_bq_mc.Tag stays null and SaveLabel always inserts a new record instead of updating.
        /// </summary>
        public FrmSettingLabelDesign(Ts_LabelFormat labelModel, bool isadd)
        {
            this.InitializeComponent();
            _labelModel = labelModel;
            _labelModel_w = _labelModel.Width;
            _labelModel_h = _labelModel.Height;
            //表头模板不能编辑
            if (_labelModel.ID == "14ACA2A4-AB23-4903-913F-31FE98E81C92")
            {
                // Forcing add mode means saving this fixed-ID template produces a copy under a
                // fresh ID rather than changing it.
                isadd = true;
            }
            _isadd = isadd;

        }

        /// <summary>
        /// The order of steps matters. Units come first (Calcsale), then the canvas, the field
        /// buttons, the size boxes, and the rotation and barcode lists. GetLabel runs last, because
        /// selecting its first item through Label_Click sets selections in both lists.
        /// </summary>
        private void FrmSettingLabelDesign_Load(object sender, EventArgs e)
        {
            // Must run first. It sets pxwidth, which the canvas size below and every millimetre
            // conversion multiply or divide by.
            this.Calcsale();

            //点击Panel取消图标选中样式
            this.PANEL3.Click += (_o, _e) =>
            {
                canvas.Focus();
            };

            //尺寸控件绑定
            canvas = new Label
            {
                Name = "canvas",
                Width = (int)(60f * this.pxwidth),
                Height = (int)(40f * this.pxwidth),
                Location = new Point(21, 21),
                BackColor = Color.White,
            };
            // The default 60 × 40 mm canvas (480 × 320 px at 8 px per mm) is replaced by the
            // template size once GetLabel writes txt_width and txt_height.
            PANEL3.Controls.Add(canvas);
            //Label控件添加Paint事件，使宽高超出设置范围显示虚边
            this.canvas.Paint += this.Canvas_Paint;
            this.canvas.Click += (_o, _e) =>
            {
                canvas.Focus();
            };

            //模板可选参数
            List<Ts_LabelTypeColumn> listxzcs = Ts_LabelTypeColumnBLL.Get();
            // With no insertable fields the method stops here, so the rotation and barcode lists
            // stay empty and the template is never loaded.
            if (listxzcs == null || listxzcs.Count <= 0)
            {
                return;
            }
            List<Ts_LabelTypeColumn> listxz = new List<Ts_LabelTypeColumn>();
            lblTITLE.Text = "标签设计（单品标签）";
            // Keeps every field with bm "1", plus only the "sl" and "je" fields of bm "2".
            listxz = listxzcs.Where(t => t.bm == "1" || (t.bm == "2" && (t.col_code == "sl" || t.col_code == "je"))).ToList();
            set_flp_pram(listxz);
            PANEL7.AutoScroll = true;//解决flp显示滚动条问题

            #region 初始化控件值

            // 设置标签的尺寸
            float height;        //标签的高度
            float width;        //标签的宽度            
            // Converts the default canvas size to millimetres: 320 px / 8 = 40 and 480 / 8 = 60.
            // Writing the boxes fires their TextChanged handlers, which resize the canvas, so the
            // canvas must already exist.
            height = PixelToMillimeter(float.Parse(this.canvas.Height.ToString()));
            width = PixelToMillimeter(float.Parse(this.canvas.Width.ToString()));
            txt_height.Text = Convert.ToString(height);
            txt_width.Text = Convert.ToString(width);
            #endregion

            #region 初始化样式下拉控件

            // 样式设置

            // 文本旋转
            Dictionary<string, int> dictionary = new Dictionary<string, int>
            {
                { "不旋转", 0 },
                { "旋转90°", 90 },
                { "旋转180°", 180 },
                { "旋转270°", 270 }
            };
            // Each entry shows its Key and yields the angle in degrees as SelectedValue.
            // Label_Click selects by index 0–3 in this same order.
            this.lblRotate.DataSource = new BindingSource(dictionary, null);
            this.lblRotate.DisplayMember = "Key";
            this.lblRotate.ValueMember = "Value";

            // 条码设置
            System.Reflection.FieldInfo[] fis = typeof(Model.Enums.NType).GetFields();
            DataTable dt = new DataTable();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Value", typeof(int));
            // Lists the enum members by reflection. IsSpecialName drops the enum's backing value__
            // field, so only named members become rows of name and numeric value.
            foreach (System.Reflection.FieldInfo fi in fis)
            {
                if (!fi.IsSpecialName)
                {
                    //箱码标签条码只能用一维码
                    if (labelType == 2 && (int)fi.GetRawConstantValue() != 15)
                    {
                        continue;
                    }
                    // Single-item labels exclude value 15, the mirror of the rule for box labels
                    // above.
                    if (labelType == 1 && (int)fi.GetRawConstantValue() == 15)
                    {
                        continue;
                    }
                    DataRow row = dt.NewRow();
                    row[0] = fi.Name;
                    row[1] = (int)fi.GetRawConstantValue();
                    dt.Rows.Add(row);
                }
            }
            lblBarcode.DataSource = dt;
            lblBarcode.DisplayMember = "Name";
            lblBarcode.ValueMember = "Value";
            // The initial type is one the filtered list contains: Qrcode for type 1, CODE39 for
            // type 2.
            if (labelType == 1)
            {
                lblBarcode.SelectedValue = (int)NType.Qrcode;
            }
            else
            {
                lblBarcode.SelectedValue = (int)NType.CODE39;
            }
            lblBarcode.Focus();
            #endregion

            // Loads the template last. GetLabel selects its first item, which opens the style
            // panel, so the next two lines switch back to the print settings panel.
            GetLabel(_labelModel);

            this.panel10.Visible = false;
            this.panel_prin_set.Visible = true;
        }

        #region 保存或退出设计
        /// <summary>
        /// Builds the current design with SetLabel and compares it with the stored record to decide
        /// whether to ask about saving. A new record with content and no save yet gets its own
        /// prompt: Save closes only if saving succeeds, and Cancel closes without saving.
        /// Otherwise, any difference from the stored record prompts again, and a failed save keeps
        /// the form open.
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
            Ts_LabelFormat modelLabel = SetLabel();
            var item = Ts_LabelFormatBLL.GetItemById(modelLabel.ID);

            // Only a design whose file is not "[]" counts as content worth prompting about for a
            // label that has never been stored.
            if (item == null && modelLabel.Designfile != "[]" && !_Flag)
            {
                using (var frm = new Messages("尚未保存新增的标签，是否保存并退出？", false, false, "保存", "取消", 5, true))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        bool flag = SaveLabel();
                        if (flag)
                        {
                            DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                    else
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                return;
            }
            if (ComparisonUtil.DifferenceComparison(item, modelLabel))
            {
                using (var dialog = new Messages("尚未保存编辑的标签，是否保存并退出？", false, false, "保存", "取消", 5, true))
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        if (!SaveLabel()) return;
                    }
                }

            }
            DialogResult = DialogResult.OK;
            // Listeners receive the ID from SetLabel, which is the stored ID when the record
            // exists.
            if (TransfEvent != null) TransfEvent((modelLabel?.ID));
            this.Close();

        }
        #endregion

        /// <summary>
        /// 根据已有标签模板设定界面样式
        /// </summary>
        /// <param name="model"></param>
        private void GetLabel(Ts_LabelFormat model)
        {
            // A null model leaves the canvas untouched.
            if (model == null) return;
            // Removes and disposes the existing items before building new ones, so import and
            // reset replace the design rather than adding to it.
            while (canvas.Controls.Count > 0)
            {
                Control obj = canvas.Controls[0];
                this.canvas.Controls.Remove(obj);
                obj.Dispose();
                obj = null;
            }

            // Doubles the size strings on the caller's model itself. Calling GetLabel twice on one
            // model doubles them again, which is why xLabel1_Click restores the originals first.
            // Convert.ToInt32 throws on a non-integer size.
            model.Height = (Convert.ToInt32(model.Height) * _multiple).ToString();
            model.Width = (Convert.ToInt32(model.Width) * _multiple).ToString();

            List<Ts_LabelAttribute> list = new List<Ts_LabelAttribute>();
            // For example, a stored 80 becomes 160 px and shows as 160 / 8 = 20 mm.
            this.txt_height.Text = PixelToMillimeter(float.Parse(model.Height)).ToString();
            this.txt_width.Text = PixelToMillimeter(float.Parse(model.Width)).ToString();

            // In add mode the name is replaced and Tag left null, so SetLabel finds no stored
            // record and SaveLabel inserts.
            this.txt_bq_mc.Text = _isadd ? "自定义标签" : model.Name;
            this.txt_bq_mc.Tag = _isadd ? null : model.ID;

            // decimal.Parse throws on an empty or non-numeric string. The count boxes range from 1
            // to 1000, and the spacing and margin boxes from −1000 to 1000.
            this.lbl_row_count.Value = decimal.Parse(model.Row_num);
            this.lbl_col_count.Value = decimal.Parse(model.Column_num);
            this.lbl_row_spacing.Value = decimal.Parse(model.Row_spacing);
            this.lbl_column_spacing.Value = decimal.Parse(model.Column_spacing);

            this.lbl_top_margin.Value = decimal.Parse(model.Top_margin);
            this.lbl_bottom_margin.Value = decimal.Parse(model.Bottom_margin);
            this.lbl_left_margin.Value = decimal.Parse(model.Left_margin);
            this.lbl_right_margin.Value = decimal.Parse(model.Right_margin);

            // 绘制标签文本
            list = JsonConvert.DeserializeObject<List<Ts_LabelAttribute>>(model.Designfile);
            // index gives each item a TabIndex in stored order. SetLabel sorts by TabIndex, so
            // saving keeps that order.
            int index = 0;
            foreach (Ts_LabelAttribute label in list)
            {
                // Size and position are doubled and then snapped down to whole preview
                // millimetres. For example, a stored X of 13 becomes 26 px, then 26 / 8 = 3 mm,
                // then 24 px.
                label.FontSize *= _multiple;

                label.Width = MillimeterToPixel(PixelToMillimeter(label.Width * _multiple));
                label.Height = MillimeterToPixel(PixelToMillimeter(label.Height * _multiple));
                label.X = MillimeterToPixel(PixelToMillimeter(label.X * _multiple));
                label.Y = MillimeterToPixel(PixelToMillimeter(label.Y * _multiple));
                // The stored field code becomes both Name and Tag, and the angle and barcode
                // format travel as strings in AccessibleName and AccessibleDescription. Alignment
                // code 3 means centre, 2 means right, and anything else means left; FontStyle "1"
                // means bold.
                Label vLabel = new Label
                {
                    Name = label.LabelField,
                    AutoSize = false,
                    Padding = new Padding(3, 1, 1, 1),
                    Text = label.LabelName,
                    TabIndex = index++,
                    AccessibleName = label.Angle.ToString(),
                    AccessibleDescription = label.BarcodeFormat.ToString(),
                    Height = label.Height,
                    Width = label.Width,
                    Location = new Point(label.X, label.Y),
                    BackColor = Color.White,
                    TextAlign = label.TextAlign == 3 ? ContentAlignment.MiddleCenter : label.TextAlign == 2 ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft,
                    Font = new Font(label.FontFamily, label.FontSize, label.FontStyle == "1" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                    Tag = label.LabelField//文本框中显示文本
                };
                //当文本标签的值为空且标签字段为barcode时，放置条码
                if (label.LabelField.Contains("barcode") && string.IsNullOrEmpty(label.LabelName))
                {
                    if (label.Angle == 90 || label.Angle == 270)
                    {
                        label.Height = label.Width;
                    }
                    // The preview encodes the sample _barcode rather than real data.
                    Image bm = BarcodeUtil.Builder((NType)label.BarcodeFormat, this._barcode, label.Width, label.Height, label.Angle, 3, _multiple);
                    vLabel.Image = bm;
                }
                else if (label.LabelField.Contains("retrospectcode"))
                {
                    // Tracing-code items use the format stored with the item and a fixed sample
                    // string.
                    vLabel.Image = BarcodeUtil.Builder((NType)label.BarcodeFormat, "AA123456", label.Width, label.Height, label.Angle, 3, _multiple);
                }
                else if (label.LabelField.Contains("retrospectqrcode"))
                {
                    // This test has to come before the "qrcode" one, because a field containing
                    // "retrospectqrcode" also contains "qrcode". Both kinds always render as QR
                    // codes, whatever format is stored.
                    vLabel.Image = BarcodeUtil.Builder(NType.Qrcode, "追溯二维码", label.Width, label.Height, label.Angle, 3, _multiple);
                }
                else if (label.LabelField.Contains("qrcode"))
                {
                    vLabel.Image = BarcodeUtil.Builder(NType.Qrcode, "二维码", label.Width, label.Height, label.Angle, 3, _multiple);
                }
                // A picture is drawn from the image bytes kept in its name; one saved with the field
                // name in their place stays text.
                else if (label.LabelField == "img_byte" && label.LabelName != label.LabelField)
                {
                    vLabel.Text = "";
                    vLabel.Tag = label.LabelName;
                    // The name holds the bytes as HttpServerUtility.UrlTokenEncode text, as
                    // written by AddPicture_Click and SetLabel. Tag keeps that text so the next
                    // save writes it back.
                    vLabel.BackgroundImage = Image.FromStream(new MemoryStream(HttpServerUtility.UrlTokenDecode(label.LabelName)));
                    vLabel.BackgroundImageLayout = ImageLayout.Stretch;
                }
                canvas.Controls.Add(vLabel);
                vLabel.BringToFront();
                // Items saved with a border value get it back in Tag instead of the field code and
                // can be edited by double click. Free text is saved with "none_border". All other
                // items get the light grey outline of Label_Paint.
                if (!string.IsNullOrEmpty(label.Border))
                {
                    vLabel.Tag = label.Border;
                    vLabel.DoubleClick += this.Label_DoubleClick;
                }
                else
                {
                    vLabel.Paint += Label_Paint;
                }
                vLabel.MouseDown += this.Label_MouseDown;
                vLabel.MouseMove += this.Label_MouseMove;
                vLabel.MouseUp += this.Label_MouseUp;
                vLabel.Click += this.Label_Click;

                // Marks the matching field button in PANEL7 as in use, with the colours
                // Checkbox_CheckedChanged uses. The next click on that button then removes the
                // item instead of adding a second one.
                foreach (object Control in PANEL7.Controls)
                {
                    XLabel cb = Control as XLabel;
                    if (cb != null)
                    {
                        //选择方式1
                        if ((cb.Tag + "" == label.LabelField && cb.Text == label.LabelName) ||
                            (cb.Tag + "" == label.LabelField && cb.Text == "条码" && string.IsNullOrEmpty(label.LabelName)) ||
                            (cb.Tag + "" == label.LabelField && cb.Text == "追溯码" ||
                            (cb.Tag + "" == label.LabelField && cb.Text == "追溯二维码") ||
                            (cb.Tag + "" == label.LabelField && cb.Text == "二维码"))
                            )
                        {
                            cb._BackColor = Color.FromArgb(237, 252, 249);
                            cb._BorderColor = Color.FromArgb(30, 180, 152);
                            cb._ForeColor = Color.FromArgb(30, 180, 152);
                        }
                    }
                }
                // Selecting the first item fills the style boxes and shows the style panel. Load
                // switches back to the print panel afterwards.
                if (label.Equals(list.FirstOrDefault()))
                {
                    Label_Click(vLabel, null);
                }

                #region Label框选

                // Registers the item with pb, and Label_SizeChanged keeps the boxes and any
                // barcode image in step when the item is resized.
                pb.WireControl(vLabel);

                vLabel.SizeChanged += Label_SizeChanged;

                #endregion
            }
        }
        /// <summary>
        /// 获取当前样式设计
        /// </summary>
        /// <returns></returns>
        private Ts_LabelFormat SetLabel()
        {
            // Reads every canvas Label into a Ts_LabelAttribute at stored scale, skipping
            // non-Labels such as an open TextBox and any control named "Cursor". It then sorts by
            // TabIndex and serializes the list into Designfile. Nothing is written to storage;
            // callers save, export or compare the result.
            List<Ts_LabelAttribute> listLabels = new List<Ts_LabelAttribute>();

            foreach (Control vControl in this.canvas.Controls)
            {
                Label vSetLabel = vControl as Label;
                if (vSetLabel == null || vSetLabel.Name.Equals("Cursor")) continue;

                // angle holds the text alignment code that GetLabel reads back: 1 for left, 2 for
                // right, and 3 for anything else (centre).
                int angle = 1;
                if (vSetLabel.TextAlign == ContentAlignment.MiddleLeft)
                {
                    angle = 1;
                }
                else if (vSetLabel.TextAlign == ContentAlignment.MiddleRight)
                {
                    angle = 2;
                }
                else
                {
                    angle = 3;
                }

                // A failed parse leaves 0, so plain text items save format 0 and angle 0.
                int.TryParse(vSetLabel.AccessibleDescription, out int barcodeFormat);
                int.TryParse(vSetLabel.AccessibleName, out int label_angle);
                // Integer division halves the preview values, so a 161 px width saves as 80.
                // FontSize is a float, so 18 px saves as 9.
                Ts_LabelAttribute labelModel = new Ts_LabelAttribute
                {
                    Height = (vSetLabel.Height / _multiple),
                    Width = (vSetLabel.Width / _multiple),
                    X = (vSetLabel.Location.X / _multiple),
                    Y = (vSetLabel.Location.Y / _multiple),
                    FontSize = (vSetLabel.Font.Size / _multiple),
                    FontFamily = vSetLabel.Font.FontFamily.Name,
                    FontStyle = vSetLabel.Font.Style == FontStyle.Bold ? "1" : "0",
                    LabelName = vSetLabel.Text,
                    Border = "",
                    LabelField = "",
                    TextAlign = angle,
                    Angle = label_angle,
                    TabIndex = vSetLabel.TabIndex,
                    BarcodeFormat = barcodeFormat
                };
                //数据验证
                if (vSetLabel.Tag + "" == "none_border")
                {
                    // Free-text items keep "none_border" as Border and an empty LabelField. Every
                    // other item stores its Tag as LabelField below.
                    labelModel.Border = vSetLabel.Tag + "";
                }
                else//业务数据
                {
                    labelModel.LabelField = vSetLabel.Tag + "";
                }

                // Image items are recognised by Name, because their Tag holds the encoded bytes.
                // Those bytes go into LabelName, and LabelField becomes "img_byte", which GetLabel
                // checks for.
                if (vSetLabel.Name == "img_byte")
                {
                    labelModel.LabelField = vSetLabel.Name;
                    labelModel.LabelName = "" + vSetLabel.Tag;
                }

                listLabels.Add(labelModel);
            }
            // Sorting by TabIndex keeps loaded items in their stored order in the file.
            listLabels.Sort((a, b) => a.TabIndex.CompareTo(b.TabIndex));
            string sbLabel = JsonConvert.SerializeObject(listLabels, "");


            // The ID comes from txt_bq_mc.Tag, which is null in add mode.
            string id = this.txt_bq_mc.Tag + "";
            string xh = Guid.NewGuid().ToString();
            var modelLabel_Exists = Ts_LabelFormatBLL.GetItemById(id);
            // Reusing the stored ID and Xh makes the result comparable with the record in
            // Exit_Click and lets SaveLabel update it in place.
            if (modelLabel_Exists != null)
            {
                id = modelLabel_Exists.ID;
                xh = modelLabel_Exists.Xh;
            }

            // Falls back to the canvas size if the width or height boxes hold anything other than an integer.
            int label_height = int.TryParse(this.txt_height.Text, out int height_mm) ? MillimeterToPixel(height_mm) : canvas.Height;
            int label_width = int.TryParse(this.txt_width.Text, out int width_mm) ? MillimeterToPixel(width_mm) : canvas.Width;
            // Sizes are stored at half the preview pixels: 40 mm becomes 320 px, which saves as
            // 160. Bm_labeltype is "2" when any item has barcode format 2, otherwise empty.
            return new Ts_LabelFormat
            {
                ID = id,
                Xh = xh,
                Bm_labeltype = listLabels.FirstOrDefault(t => t.BarcodeFormat == 2) != null ? "2" : "",
                Name = this.txt_bq_mc.Text,
                Height = (label_height / _multiple) + "",
                Width = (label_width / _multiple) + "",

                Top_margin = this.lbl_top_margin.Value.ToString(),
                Bottom_margin = this.lbl_bottom_margin.Value.ToString(),
                Left_margin = this.lbl_left_margin.Value.ToString(),
                Right_margin = this.lbl_right_margin.Value.ToString(),

                Row_spacing = this.lbl_row_spacing.Value.ToString(),
                Column_spacing = this.lbl_column_spacing.Value.ToString(),
                Row_num = this.lbl_row_count.Value.ToString(),
                Column_num = this.lbl_col_count.Value.ToString(),

                Designfile = sbLabel,
                Printfile = string.Empty,
                Printername = string.Empty,
                Flag_default = string.Empty,
                UnitConvert = string.Empty
            };
        }

        /// <summary>
        /// Click handler for each field button. A white button adds an item for its field and turns
        /// green; any other colour removes every canvas Label with that field's Tag and turns the
        /// button white again. New items start at the top-left corner, 20 × 5 mm (160 × 40 px) with
        /// an 18 px font, already selected, with drag, click, paint and resize handlers attached.
        /// </summary>
        private void Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            EnabledAttribute(true);
            #region 添加或删除对象

            XLabel cb = sender as XLabel;
            canvas.SendToBack();
            Label vLabel = new Label
            {
                Width = (int)(20f * this.pxwidth),
                Height = (int)(5f * this.pxwidth),
                AutoSize = false,
                Text = cb.Text,
                Tag = cb.Tag,
                Padding = new Padding(3, 1, 1, 1),
                Location = new Point(0, 0),
                BackColor = Color.White,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = new Font("微软雅黑", 9 * _multiple, FontStyle.Regular, GraphicsUnit.Pixel)
            };
            if (cb._BackColor == Color.FromArgb(255, 255, 255))
            {
                cb._BackColor = Color.FromArgb(237, 252, 249);
                cb._BorderColor = Color.FromArgb(30, 180, 152);
                cb._ForeColor = Color.FromArgb(30, 180, 152);

                #region 添加展示条码


                // Clears the old selection, so only the new item ends up marked with
                // _selectBackColor.
                foreach (Control vControl in this.canvas.Controls)
                {
                    Label vLabel2 = vControl as Label;
                    if (vLabel2 == null || vLabel2.Name.Equals("Cursor")) continue;
                    vLabel2.BackColor = Color.White;
                }

                // Barcode and tracing-code items take the current format and rotation from the
                // style lists, but the image is built at angle 0: 26 × 12 mm of code inside a 28 ×
                // 12 mm item.
                if (vLabel.Tag.Equals("barcode"))
                {
                    int.TryParse(lblBarcode.SelectedValue.ToString(), out int labelBarcode);
                    int.TryParse(lblRotate.SelectedValue.ToString(), out int labelAngle);
                    Image bm = BarcodeUtil.Builder((NType)labelBarcode, this._barcode, (int)(26f * this.pxwidth), (int)(12f * this.pxwidth), 0, 3, _multiple);
                    vLabel.Image = bm;
                    vLabel.Text = "";
                    vLabel.Width = (int)(28f * this.pxwidth);
                    vLabel.Height = (int)(12f * this.pxwidth);
                    vLabel.AutoSize = false;
                    vLabel.Name = cb.Tag + "";
                    vLabel.AccessibleDescription = labelBarcode + "";
                    vLabel.AccessibleName = labelAngle + "";
                }

                if (vLabel.Tag.Equals("retrospectcode"))
                {
                    int.TryParse(lblBarcode.SelectedValue.ToString(), out int labelBarcode);
                    int.TryParse(lblRotate.SelectedValue.ToString(), out int labelAngle);
                    Image bm = BarcodeUtil.Builder((NType)labelBarcode, this._barcode, (int)(26f * this.pxwidth), (int)(12f * this.pxwidth), 0, 3, _multiple);
                    vLabel.Image = bm;
                    vLabel.Text = "";
                    vLabel.Width = (int)(28f * this.pxwidth);
                    vLabel.Height = (int)(12f * this.pxwidth);
                    vLabel.AutoSize = false;
                    vLabel.Name = cb.Tag + "";
                    vLabel.AccessibleDescription = labelBarcode + "";
                    vLabel.AccessibleName = labelAngle + "";
                }
                else if (vLabel.Tag.Equals("qrcode") || vLabel.Tag.Equals("retrospectqrcode"))
                {
                    // QR items encode the button text and get an 18 × 18 mm item around a 16 × 16
                    // mm code.
                    Image bm = BarcodeUtil.Builder(NType.Qrcode, vLabel.Text, (int)(16f * this.pxwidth), (int)(16f * this.pxwidth), 0, 3, _multiple);
                    vLabel.Image = bm;
                    vLabel.Text = "";
                    vLabel.Width = (int)(18f * this.pxwidth);
                    vLabel.Height = (int)(18f * this.pxwidth);
                    vLabel.AutoSize = false;
                    vLabel.Name = cb.Tag + "";
                    //二维码
                    vLabel.AccessibleDescription = NType.Qrcode + "";
                }

                #endregion 添加展示条码

                canvas.Controls.Add(vLabel);

                #region 参数赋值

                // The boxes show the new item at 0,0. A 160 × 40 px item reads 5 mm high and 20 mm
                // wide, and the 18 px font reads 9.
                lblX.Value = 0;
                lblY.Value = 0;
                lblHeight.Value = PixelToMillimeter(vLabel.Height);
                lblWidth.Value = PixelToMillimeter(vLabel.Width);
                lblSize.Value = (decimal)vLabel.Font.Size / _multiple;

                #endregion 参数赋值

                #region 组合项拖动

                vLabel.MouseDown += Label_MouseDown;
                vLabel.MouseMove += Label_MouseMove;
                vLabel.MouseUp += Label_MouseUp;
                vLabel.Paint += this.Label_Paint;
                vLabel.Click += this.Label_Click;
                vLabel.BackColor = this._selectBackColor;
                vLabel.BringToFront();

                pb.WireControl(vLabel);

                vLabel.SizeChanged += Label_SizeChanged;

                #endregion 组合项拖动
            }
            else
            {
                cb._BackColor = Color.FromArgb(255, 255, 255);
                cb._BorderColor = Color.FromArgb(228, 228, 228);
                cb._ForeColor = Color.FromArgb(67, 67, 67);
                // Removal matches by Tag, so every item of this field is removed, not only the
                // selected one.
                foreach (Control vControl in this.canvas.Controls)
                {
                    Label vRemvoe = vControl as Label;

                    if (vRemvoe != null && !vRemvoe.Name.Equals("Cursor") && vRemvoe.Tag != null && vRemvoe.Tag.Equals(vLabel.Tag))
                    {
                        canvas.Controls.Remove(vRemvoe);
                    }
                }

                pb.Remove();
            }
            #endregion
        }

        #region 组合项拖动

        /// <summary>
        /// Records the screen position, so MouseMove moves the item by screen distance, unaffected
        /// by the label's own changing coordinates.
        /// </summary>
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            _Point = Cursor.Position;
        }

        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Label vmoveLabel = sender as Label;

                if (vmoveLabel != null && !vmoveLabel.Name.Equals("Cursor"))
                {
                    // Moves the item by the cursor travel since the last event, then resets the
                    // reference point. For example, a cursor moving from (500,300) to (507,296)
                    // moves the item 7 px right and 4 px up.
                    int pWidth = Cursor.Position.X - _Point.X;
                    int pHeight = Cursor.Position.Y - _Point.Y;
                    vmoveLabel.Location = new Point(vmoveLabel.Location.X + pWidth, vmoveLabel.Location.Y + pHeight);
                    _Point = Cursor.Position;
                    vmoveLabel.BringToFront();
                }
            }
        }

        private void Label_MouseUp(object sender, MouseEventArgs e)
        {
            // Snaps the dropped item down to whole preview millimetres, for example X = 37 → 4 mm
            // → 32 px.
            if (sender is System.Windows.Forms.Label windowsFormLabel)
            {
                windowsFormLabel.Location = new Point(MillimeterToPixel(PixelToMillimeter(windowsFormLabel.Location.X)), MillimeterToPixel(PixelToMillimeter(windowsFormLabel.Location.Y)));
            }
        }

        /// <summary>
        /// Handles the four arrow panels and, when sender is null, a typed X or Y value. An arrow
        /// steps lblX or lblY by 1 mm, with MOVE_L as the fallback branch. The first selected item
        /// is then placed at the boxes' values, so X 5, Y 3 puts it at (40, 24) px. With no
        /// selection, an arrow shows a message and stops.
        /// </summary>
        private void Location_ValueChanged(object sender, EventArgs e)
        {
            pb.Remove();
            if (sender is Control control)
            {
                if (!canvas.Controls.OfType<Label>().Any(label => label.BackColor == _selectBackColor))
                {
                    new Messages("请选中移动项", false).ShowDialog();
                    return;
                }
                if (control.Equals(this.MOVE_D))
                {
                    this.lblY.Value = this.lblY.Value + 1;
                }
                else if (control.Equals(this.MOVE_U))
                {
                    this.lblY.Value = this.lblY.Value - 1;
                }
                else if (control.Equals(this.MOVE_R))
                {
                    this.lblX.Value = this.lblX.Value + 1;
                }
                else
                {
                    this.lblX.Value = this.lblX.Value - 1;
                }
            }
            // The position is absolute, taken from the boxes, not an offset from where the item
            // currently stands.
            int move_x = MillimeterToPixel((int)this.lblX.Value);
            int move_y = MillimeterToPixel((int)this.lblY.Value);
            foreach (Control vControl in this.canvas.Controls)
            {
                if (vControl is Label label && label.BackColor == _selectBackColor)
                {
                    vControl.Location = new Point(move_x, move_y);
                    _Point = Cursor.Position;
                    return;
                }
            }
        }
        /// <summary>
        /// Typing in X or Y moves the selected item without stepping, because the null sender skips
        /// the arrow branch.
        /// </summary>
        private void Location_NumericValueChanged(object sender, TextChangeEventArgs e)
        {
            Location_ValueChanged(null, null);
        }
        #endregion

        #region 绘制控件
        /// <summary>
        /// Selects the clicked item. All other Labels turn white and repaint their outline; the
        /// clicked one gets _selectBackColor, a blue dashed outline, and the style panel filled
        /// from its values. A sender that is not a Label, as from PANEL3_Click, only deselects and
        /// shows the print settings panel.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            EnabledAttribute(true);
            foreach (Control vControl in this.canvas.Controls)
            {
                if (vControl is Label label && !label.Name.Equals("Cursor"))
                {
                    label.BackColor = Color.White;
                    // Free-text items are painted with a white border, so they show no outline
                    // when not selected.
                    if (label.Tag != null && label.Tag.Equals("none_border"))
                    {
                        label.Paint += WhiteColor_Paint;
                        label.Refresh();
                    }
                    else
                    {
                        label.Paint += Label_Paint;
                        label.Refresh();
                    }
                }
            }

            Label vLabel = sender as Label;
            if (vLabel == null)
            {
                this.panel10.Visible = false;
                this.panel_prin_set.Visible = true;
                return;
            }
            this.panel10.Visible = true;
            this.panel_prin_set.Visible = false;

            vLabel.Focus();

            int x = vLabel.Location.X;
            int y = vLabel.Location.Y;
            int width = vLabel.Width;
            int height = vLabel.Height;
            // The font size box shows the preview pixel size halved, so 18 px shows as 9.
            float font_size = vLabel.Font.Size / _multiple;
            int.TryParse(font_size.ToString(), out int fontsizemax);
            this.lblX.Value = PixelToMillimeter(x);
            this.lblY.Value = PixelToMillimeter(y);
            this.lblSize.Value = fontsizemax;
            this.lblBold.Checked = vLabel.Font.Bold;
            this.lblBold.Image = vLabel.Font.Bold ? Resources.btn_check_on : Resources.btn_check_off;

            // All three panels turn grey, then the current alignment turns green, which
            // LabelFont_NumericValueChanged later reads back.
            lblAlignLeft.BackColor = lblAlignRight.BackColor = lblAlignMiddlea.BackColor = Color.FromArgb(119, 119, 119);
            if (vLabel.TextAlign == ContentAlignment.MiddleLeft)
            {
                lblAlignLeft.BackColor = this.color;
            }
            else if (vLabel.TextAlign == ContentAlignment.MiddleRight)
            {
                lblAlignRight.BackColor = this.color;
            }
            else if (vLabel.TextAlign == ContentAlignment.MiddleCenter)
            {
                lblAlignMiddlea.BackColor = this.color;
            }

            //条形码图片需要根据角度调整长宽
            lblWidth.Enabled = lblHeight.Enabled = true;
            // Only barcode items can change type or rotation. The dimension that rotation fixes is
            // locked: width at 0 and 180, height at 90 and 270.
            if (vLabel.Tag + "" == "barcode")
            {
                lblBarcode.Enabled = lblRotate.Enabled = true;
                if (vLabel.AccessibleName == "90")
                {
                    // Setting SelectedIndex fires Angle_TextChanged, which returns at once because
                    // the item's angle already matches.
                    lblRotate.SelectedIndex = 1;
                    lblHeight.Enabled = false;
                }
                else if (vLabel.AccessibleName == "180")
                {
                    lblRotate.SelectedIndex = 2;
                    lblWidth.Enabled = false;

                }
                else if (vLabel.AccessibleName == "270")
                {
                    lblRotate.SelectedIndex = 3;
                    lblHeight.Enabled = false;
                }
                else
                {
                    lblRotate.SelectedIndex = 0;
                    lblWidth.Enabled = false;
                }
                this.lblBarcode.SelectedValue = vLabel.AccessibleDescription;
            }
            else
            {
                lblBarcode.Enabled = lblRotate.Enabled = false;
            }
            this.lblHeight.Value = PixelToMillimeter(height);
            this.lblWidth.Value = PixelToMillimeter(width);
            vLabel.BringToFront();
            vLabel.BackColor = this._selectBackColor;
            vLabel.Paint += this.RedColor_Paint;
            vLabel.Refresh();
        }
        #endregion
        /// <summary>
        /// 重绘控件
        /// </summary>
        private void Label_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1 px light grey outline over the item, so unselected items stay visible on
            // the white canvas.
            Label vLabel = sender as Label;
            Rectangle rectangle = new Rectangle(0, 0, vLabel.Width, vLabel.Height);
            ControlPaint.DrawBorder(e.Graphics, rectangle, Color.FromArgb(225, 225, 225), ButtonBorderStyle.Solid);
        }
        /// <summary>
        /// 重绘控件
        /// </summary>
        private void Canvas_Paint(object sender, PaintEventArgs e)
        {
            // Outline of the canvas itself, slightly darker than the item outlines.
            Label vLabel = sender as Label;
            Rectangle rectangle = new Rectangle(0, 0, vLabel.Width, vLabel.Height);
            ControlPaint.DrawBorder(e.Graphics, rectangle, Color.FromArgb(220, 220, 220), ButtonBorderStyle.Solid);
        }
        /// <summary>
        /// 重绘控件
        /// </summary>
        private void RedColor_Paint(object sender, PaintEventArgs e)
        {
            // Dashed blue outline marking the selected item.
            Label vLabel = sender as Label;
            Rectangle rectangle = new Rectangle(0, 0, vLabel.Width, vLabel.Height);
            ControlPaint.DrawBorder(e.Graphics, rectangle, Color.Blue, ButtonBorderStyle.Dashed);

        }
        /// <summary>
        /// 重绘控件
        /// </summary>
        private void WhiteColor_Paint(object sender, PaintEventArgs e)
        {
            // White outline used for free-text items, making their frame invisible on the white
            // canvas.
            Label vLabel = sender as Label;
            Rectangle rectangle = new Rectangle(0, 0, vLabel.Width, vLabel.Height);
            ControlPaint.DrawBorder(e.Graphics, rectangle, Color.White, ButtonBorderStyle.Solid);
        }
        /// <summary>
        /// 获取当前机器像素信息
        /// </summary>
        private void Calcsale()
        {
            // Opens and releases a device context on a throwaway PictureBox, but the two
            // GetDeviceCaps results are not used. pxwidth is always 4 × _multiple, which is 8
            // pixels per millimetre.
            PictureBox pbox = new PictureBox();
            System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(pbox.Handle);
            IntPtr hdc = g.GetHdc();

            UtilityWindowsAPI.GetDeviceCaps(hdc, 4);
            UtilityWindowsAPI.GetDeviceCaps(hdc, 8);
            g.ReleaseHdc(hdc);
            this.pxwidth = (4 * _multiple);
        }
        /// <summary>
        /// 显示标尺和画垂直线
        /// </summary>
        private void CanvasPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draws a frame 20 px inside PANEL3 and the two rulers in the 20 px strips it leaves,
            // so the canvas at (21,21) starts just inside the frame.
            Graphics objGraphics = e.Graphics;
            Rectangle rectangle = new Rectangle(20, 20, this.PANEL3.Width - 40, this.PANEL3.Height - 40);
            objGraphics.DrawRectangle(this.penG, rectangle);
            this.SetXAxis(ref objGraphics, this.PANEL3);
            this.SetYAxis(ref objGraphics, this.PANEL3);
        }

        /// <summary>
        /// 显示水平标尺
        /// </summary>
        /// <param name="objGraphics"></param>
        private void SetXAxis(ref Graphics objGraphics, Panel panel)
        {
            // Places one tick per pxwidth pixels (one per preview millimetre) from x = 20 to the
            // frame's right edge. Every tenth tick is full height (5–20) with a caption, every
            // fifth starts at 11, and the rest at 14. Count resets to 0 and then increments, so
            // long ticks fall at ticks 10, 20, and so on; at 8 px per mm the first caption sits at
            // x = 100 and reads checkPaperWidth + 10.
            int iStartX = 20, iStartY = 5, iEndX = 20, iEndY = 20;
            float iPixels = 0, iSX = iPixels;
            int Count = 0;
            double iDec = this.checkPaperWidth;
            int i = 0;
            while (iSX <= (panel.Width - 40))
            {
                if (Count == 10)
                {
                    objGraphics.DrawLine(
                        this.penG,
                        iStartX + iSX,
                        iStartY,
                        iEndX + iSX,
                        iEndY);
                    Count = 0;
                    iDec += 10;
                    // The caption is shifted 15 px left so it sits roughly over its tick along the
                    // top edge.
                    objGraphics.DrawString(iDec.ToString(), this.font, new SolidBrush(Color.FromArgb(51, 51, 51)), iStartX + iSX - 15, 0);
                }
                else if (Count == 5)
                {
                    objGraphics.DrawLine(
                       this.penG,
                       iStartX + iSX,
                       iStartY + 6,
                       iEndX + iSX,
                       iEndY);
                }
                else
                {
                    objGraphics.DrawLine(
                        this.penG,
                        iStartX + iSX,
                        iStartY + 9,
                        iEndX + iSX,
                        iEndY);
                }
                Count++;
                iPixels += this.pxwidth;
                iSX = (iPixels) * (this.c);
                i++;
            }
        }

        /// <summary>
        /// 显示垂直标尺
        /// </summary>
        private void SetYAxis(ref Graphics objGraphics, Panel panel)
        {
            // Same scheme as SetXAxis, turned vertical. Ticks run across from x = 5, 11 or 14 to
            // 20 at y = 20 + n × pxwidth. Captions are drawn as vertical text along the left edge,
            // the first reading checkPaperHeight + 10 at the tenth tick.
            int iStartX = 5, iStartY = 20, iEndX = 20, iEndY = 20;
            int Count = 0;
            float iPixels = 0, iSX = iPixels;
            double iDec = this.checkPaperHeight;
            StringFormat format = new StringFormat { FormatFlags = StringFormatFlags.DirectionVertical };

            int i = 0;
            while (iSX <= (panel.Height - 40))
            {
                if (Count == 10)
                {
                    objGraphics.DrawLine(
                        this.penG, iStartX,
                        iStartY + iSX,
                        iEndX,
                        iEndY + iSX);
                    Count = 0;
                    iDec += 10;
                    objGraphics.DrawString(iDec.ToString(), this.font, new SolidBrush(Color.FromArgb(51, 51, 51)), 0, iSX + 8, format);
                }
                else if (Count == 5)
                {
                    objGraphics.DrawLine(
                        this.penG,
                        iStartX + 6,
                       iStartY + iSX,
                       iEndX,
                       iEndY + iSX);
                }
                else
                {
                    objGraphics.DrawLine(
                        this.penG,
                        iStartX + 9,
                        iStartY + iSX,
                        iEndX,
                        iEndY + iSX);
                }
                Count++;
                iPixels += this.pxwidth;
                iSX = (iPixels) * (this.c);
                i++;
            }
        }

        /// <summary>
        /// Applies the style boxes to the first selected item. Alignment comes from whichever panel
        /// is green; if none is green, alignment stays as it is. The font comes from lblSize (0 or
        /// less falls back to 9, which is 18 px) and lblBold. Height and width come from the
        /// millimetre boxes, so 5 × 20 mm becomes 40 × 160 px. With nothing selected it changes
        /// nothing.
        /// </summary>
        private void LabelFont_NumericValueChanged(object sender, TextChangeEventArgs e)
        {
            foreach (Control vControl in this.canvas.Controls)
            {
                pb.Remove();
                if (vControl is Label vLabel && vLabel.BackColor == _selectBackColor)
                {
                    if (lblAlignLeft.BackColor == color)
                    {
                        vLabel.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    else if (lblAlignRight.BackColor == color)
                    {
                        vLabel.TextAlign = ContentAlignment.MiddleRight;
                    }
                    else if (lblAlignMiddlea.BackColor == color)
                    {
                        vLabel.TextAlign = ContentAlignment.MiddleCenter;
                    }
                    // The font family is always reset to the fixed one here, whatever family the
                    // item had when loaded.
                    vLabel.Font = new Font("微软雅黑", this.lblSize.Value <= 0 ? 9 * _multiple : ((float)this.lblSize.Value) * _multiple, this.lblBold.Checked ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
                    vLabel.AutoSize = false;
                    vLabel.Height = MillimeterToPixel((int)this.lblHeight.Value);
                    vLabel.Width = MillimeterToPixel((int)this.lblWidth.Value);
                    break;
                }
            }
        }
        /// <summary>
        /// 字体设置框大小改变
        /// </summary>
        private void Label_SizeChanged(object sender, EventArgs e)
        {
            // Runs whenever an item is resized. It copies the item's size and position into the
            // boxes, truncated to whole millimetres. For barcode items it rebuilds the image at
            // the new size, swapping width and height for 90 and 270 degrees as
            // CmbFormat_SelectionChangeCommitted does.
            if (sender is Label label)
            {
                int height = label.Height;
                int width = label.Width;
                this.lblHeight.Value = PixelToMillimeter(height);
                this.lblWidth.Value = PixelToMillimeter(width);
                this.lblX.Value = PixelToMillimeter(label.Location.X);
                this.lblY.Value = PixelToMillimeter(label.Location.Y);
                if (label.Name.Contains("barcode"))
                {
                    int.TryParse(label.AccessibleName, out int label_angle);
                    if (label_angle == 90 || label_angle == 270)
                    {
                        height = label.Width;
                        width = label.Height;
                    }
                    int.TryParse(label.AccessibleDescription, out int barcodeFormat);
                    Image bm = BarcodeUtil.Builder((NType)barcodeFormat, this._barcode, width, height, label_angle, 3, _multiple);
                    label.Image = bm;
                }
            }
        }

        /// <summary>
        /// Resizes the canvas from both size boxes. int.Parse throws on anything but an integer,
        /// unlike the TextChanged handlers, which skip such input.
        /// </summary>
        private void Size_NumericValueChanged(object sender, TextChangeEventArgs e)
        {
            canvas.Height = MillimeterToPixel(int.Parse(this.txt_height.Text));
            canvas.Width = MillimeterToPixel(int.Parse(this.txt_width.Text));
        }

        /// <summary>
        /// 创建标签的XML文档
        /// </summary>
        /// <param name="fileName">标签的XML文件名称</param>
        /// <param name="item">标签对象</param>
        /// <returns>return=true表示标签的XML文档创建成功！return=false表示标签的XML文档创建失败</returns>
        public bool CreateLabelXML(string fileName, Ts_LabelFormat item)
        {
            // Serializes the template to JSON, converts that to XML under a root element named
            // label, and writes it to the file. Any exception is logged and returned as false, so
            // the caller can only show a general error.
            try
            {
                //标签XML文档
                string content = JsonConvert.DeserializeXNode(JsonConvert.SerializeObject(item, ""), "label").ToString();
                TextUtil.WriteToFile(fileName, content, true);

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("创建标签出错：" + ex.Message);
                return false;
            }
        }

        /// <summary> 
        /// 读取标签的XML文档
        /// </summary>
        /// 
        /// <param name="fileName">标签的XML文件名称</param>
        /// 
        /// <returns>返回一个标签对象</returns>
        public Ts_LabelFormat ReadLabelXML(string fileName)
        {
            // Reverse of CreateLabelXML: the XML is turned back into JSON without its root element
            // and deserialized. A missing file, or any failure, returns an empty Ts_LabelFormat
            // rather than null, after logging the error.
            Ts_LabelFormat item = new Ts_LabelFormat();
            try
            {
                if (File.Exists(fileName))
                {
                    string XMLstr = TextUtil.ReadToFile(fileName);

                    XmlDocument xmlSet = new XmlDocument();
                    // With XmlResolver set to null, XmlDocument does not resolve external entities
                    // or DTDs named in the imported file.
                    xmlSet.XmlResolver = null;
                    xmlSet.LoadXml(XMLstr);

                    string jsondata = JsonConvert.SerializeXmlNode(xmlSet, Newtonsoft.Json.Formatting.Indented, true);
                    item = JsonConvert.DeserializeObject<Ts_LabelFormat>(jsondata);
                }
            }
            catch (Exception ex)
            {
                Log.Error("读取标签出错：" + ex.Message);
            }
            return item;
        }
        #region 标签字体设置

        /// <summary>
        /// Treats the three alignment panels as a radio group that can also be cleared. The clicked
        /// panel turns green, unless it was already green while flags is true, in which case it
        /// turns grey; the other two always turn grey. For example, with left green, clicking left
        /// turns all three grey, and the item keeps its current alignment.
        /// </summary>
        private void FontStyle_Click(object sender, EventArgs e)
        {
            foreach (Control item in PanelTextAn.Controls)
            {
                if (item is Panel panel)
                {
                    if (item.Name == ((Panel)sender).Name)
                    {
                        if (!flags || panel.BackColor == Color.FromArgb(119, 119, 119))
                        {
                            panel.BackColor = this.color;
                            flags = true;
                        }
                        else
                        {
                            panel.BackColor = Color.FromArgb(119, 119, 119);
                            flags = false;
                        }
                    }
                    else
                    {
                        panel.BackColor = Color.FromArgb(119, 119, 119);
                    }
                }
            }
            LabelFont_NumericValueChanged(null, null);
        }
        /// <summary>
        /// Swaps the check image to match the box state, then reapplies the style, which rebuilds
        /// the font as bold or regular.
        /// </summary>
        private void FontWeight_Click(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                ((CheckBox)sender).Image = Resources.btn_check_on;
            }
            else
            {
                ((CheckBox)sender).Image = Resources.btn_check_off;
            }
            LabelFont_NumericValueChanged(null, null);
        }
        #endregion
        #region 键盘事件

        private void FrmSettingLabelDesigner_KeyDown(object sender, KeyEventArgs e)
        {
        }

        // 键盘微动效果
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Delete removes the selected item only when focus is not in a TextBox, so deleting
            // characters while editing text still works. Arrow keys nudge the selected item by 1
            // mm. base.ProcessCmdKey runs in every case, so the keys still reach normal handling.
            if (keyData == Keys.Delete && !(Control.FromHandle(msg.HWnd) is TextBox))
            {
                this.DeleteItem_Click(null, null);
            }
            else if (keyData == Keys.Up)
            {
                this.Labels_KeyDown(Keys.Up);
            }
            else if (keyData == Keys.Down)
            {
                this.Labels_KeyDown(Keys.Down);
            }
            else if (keyData == Keys.Right)
            {
                this.Labels_KeyDown(Keys.Right);
            }
            else if (keyData == Keys.Left)
            {
                this.Labels_KeyDown(Keys.Left);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Keyboard counterpart of Location_ValueChanged. With a selected item, it steps lblX or
        /// lblY by 1 mm (Left is the fallback), then places every selected item at the boxes'
        /// values. Without a selection it shows no message and moves nothing.
        /// </summary>
        private void Labels_KeyDown(Keys keys)
        {
            bool existsSelectLabel = false;
            pb.Remove();
            foreach (Control c in this.canvas.Controls)
            {
                if (c is Label label && label.BackColor == _selectBackColor)
                {
                    existsSelectLabel = true;
                    break;
                }
            }
            if (existsSelectLabel)
            {
                if (keys == Keys.Down)
                {
                    this.lblY.Value = this.lblY.Value + 1;
                }
                else if (keys == Keys.Up)
                {
                    this.lblY.Value = this.lblY.Value - 1;
                }
                else if (keys == Keys.Right)
                {
                    this.lblX.Value = this.lblX.Value + 1;
                }
                else
                {
                    this.lblX.Value = this.lblX.Value - 1;
                }
            }
            int move_x = MillimeterToPixel((int)this.lblX.Value);
            int move_y = MillimeterToPixel((int)this.lblY.Value);
            foreach (Control c in this.canvas.Controls)
            {
                if (c is Label label && label.BackColor == _selectBackColor)
                {
                    label.Location = new Point(move_x, move_y);
                    _Point = Cursor.Position;
                }
            }
        }
        #endregion

        /// <summary>
        /// Turns all style controls on or off together. It is called with true on any selection and
        /// with false (the default) after a delete; Label_Click then narrows what non-barcode items
        /// can use.
        /// </summary>
        private void EnabledAttribute(bool state = false)
        {
            this.lblX.Enabled = this.lblY.Enabled = this.lblWidth.Enabled = this.lblHeight.Enabled = this.lblSize.Enabled = this.lblAlignLeft.Enabled = this.lblAlignMiddlea.Enabled = this.lblAlignRight.Enabled = this.lblBold.Enabled = this.lblRotate.Enabled = this.lblBarcode.Enabled = state;
        }

        /// <summary>
        /// 标准宽度 Pixel->Millimeter
        /// </summary>
        /// <param name="Pixel"></param>
        /// <returns></returns>
        private int PixelToMillimeter(float Pixel)
        {
            // Truncates toward zero, so 100 px / 8 = 12.5 becomes 12 mm. Paired with
            // MillimeterToPixel (12 mm → 96 px), it snaps a pixel value down to a whole preview
            // millimetre, which GetLabel and Label_MouseUp rely on.
            float millimeter = Pixel / this.pxwidth;
            return (int)(millimeter);
        }

        /// <summary>
        /// 标准宽度 Millimeter->Pixel
        /// </summary>
        /// <param name="Millimeter"></param>
        /// <returns></returns>
        private int MillimeterToPixel(int Millimeter)
        {
            // Takes whole millimetres only. Callers cast the decimal box values with (int), so 2.9
            // becomes 2 mm, which is 16 px.
            return (int)(Millimeter * this.pxwidth);
        }

        /// <summary>
        /// Rotates the canvas Label named "barcode" (the first direct child with that name) when
        /// the user picks a different angle. The size boxes swap width and height for a turn of 90
        /// or 270 degrees but not 180, so 0 → 90 swaps and 90 → 270 does not. The image is rebuilt
        /// at the item's current pixel size and the new angle, and the angle is stored in
        /// AccessibleName.
        /// </summary>
        private void Angle_TextChanged(object sender, EventArgs e)
        {
            if (canvas.Controls.Find("barcode", false).FirstOrDefault() is Label label_barcode)
            {
                int height = label_barcode.Height;
                int width = label_barcode.Width;
                int.TryParse(lblRotate.SelectedValue.ToString(), out int var_label_angle);
                int.TryParse(label_barcode.AccessibleName, out int label_angle);
                if (label_angle == var_label_angle)
                {
                    return;
                }
                if ((Math.Abs(label_angle - var_label_angle) != 180) && (Math.Abs(label_angle - var_label_angle) != 0))
                {
                    height = label_barcode.Width;
                    width = label_barcode.Height;
                }
                int.TryParse(label_barcode.AccessibleDescription, out int barcodeFormat);
                Image bm = BarcodeUtil.Builder((NType)barcodeFormat, this._barcode, label_barcode.Width, label_barcode.Height, var_label_angle, 3, _multiple);
                label_barcode.Image = bm;
                label_barcode.AccessibleName = var_label_angle.ToString();
                this.lblHeight.Value = PixelToMillimeter(height);
                this.lblWidth.Value = PixelToMillimeter(width);
            }
        }

        /// <summary>
        /// Rebuilds the "barcode" item's image in the newly chosen format. SelectionChangeCommitted
        /// fires only on a user pick, not when Label_Click sets SelectedValue. For 90 and 270
        /// degrees, width and height are swapped before building. The format number is stored in
        /// AccessibleDescription for SetLabel.
        /// </summary>
        private void CmbFormat_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (canvas.Controls.Find("barcode", false).FirstOrDefault() is Label label_barcode)
            {
                int height = label_barcode.Height;
                int width = label_barcode.Width;
                int.TryParse(label_barcode.AccessibleName, out int label_angle);

                int.TryParse(lblBarcode.SelectedValue.ToString(), out int barcodeFormat);
                if ((label_angle == 90) || (label_angle == 270))
                {
                    height = label_barcode.Width;
                    width = label_barcode.Height;
                }
                Image bm = BarcodeUtil.Builder((NType)barcodeFormat, this._barcode, width, height, label_angle, 3, _multiple);
                label_barcode.Image = bm;
                label_barcode.AccessibleDescription = lblBarcode.SelectedValue.ToString();
            }
        }

        /// <summary>
        /// Adds a picture item from a file the user chooses. The file's bytes go into Tag as
        /// HttpServerUtility.UrlTokenEncode text and the Label is named "img_byte", which is how
        /// SetLabel writes them and GetLabel restores them. The item is 100 px wide at the default
        /// Label height, placed at 0,0 with drag, click and paint handlers, but it is not
        /// registered with pb and gets no Label_SizeChanged handler.
        /// </summary>
        private void AddPicture_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog
            {
                Title = "请选择图片",
                Filter = "All Image Files|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff",//设置可以打开文件的格式
                CheckFileExists = true,
                CheckPathExists = true,
                Multiselect = false
            };
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                //对获取到的图片名进行操作
                string fileName = ofd.FileName;
                // The displayed image comes from Image.FromFile, while the saved bytes are read
                // separately from the same file.
                Image img = Image.FromFile(ofd.FileName);


                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                fs.Close();

                string byteString = HttpServerUtility.UrlTokenEncode(buffer);


                Label vLabel = new Label
                {
                    Text = "",
                    Width = 100,
                    AutoSize = false,
                    Tag = byteString,
                    Name = "img_byte",
                    //图片放在label的长宽内，
                    BackgroundImage = img,
                    BackgroundImageLayout = ImageLayout.Stretch
                };
                canvas.Controls.Add(vLabel);

                // The new Label sits at 0,0, so X and Y both read 0.
                int x = Convert.ToInt32(PixelToMillimeter(float.Parse(vLabel.Location.X.ToString())));
                int y = Convert.ToInt32(PixelToMillimeter(float.Parse(vLabel.Location.Y.ToString())));
                this.lblX.Value = x;
                this.lblY.Value = y;
                // Height and width are given here in millimetres, like elsewhere.
                this.lblHeight.Value = (decimal)PixelToMillimeter(vLabel.Height);
                this.lblWidth.Value = (decimal)PixelToMillimeter(vLabel.Width);
                vLabel.BringToFront();

                vLabel.MouseDown += this.Label_MouseDown;
                vLabel.MouseMove += this.Label_MouseMove;
                vLabel.MouseUp += this.Label_MouseUp;
                vLabel.Paint += Label_Paint;
                vLabel.Click += this.Label_Click;
            }
        }

        /// <summary>
        /// Starts a free-text item. A TextBox with placeholder text, 200 px wide with an 18 px
        /// font, is placed at the canvas corner and focused; when it loses focus, TextBox_LostFocus
        /// replaces it with a Label. Other items are deselected first. SetLabel skips TextBoxes, so
        /// text still being typed is not saved.
        /// </summary>
        private void AddText_Click(object sender, EventArgs e)
        {
            canvas.SendToBack();
            TextBox txt = new TextBox
            {
                Text = "请输入",
                Width = 100 * _multiple,
                BackColor = Color.White,
                Location = new Point(0, 0),
                ImeMode = ImeMode.On,
                Font = new Font("微软雅黑", 9 * _multiple, FontStyle.Regular, GraphicsUnit.Pixel)
            };

            canvas.Controls.Add(txt);

            foreach (Control vControl in this.canvas.Controls)
            {
                if (vControl is Label label && !label.Name.Equals("Cursor"))
                {
                    label.BackColor = Color.White;
                    if (label.Tag != null && label.Tag.Equals("none_border"))
                    {
                        label.Paint += WhiteColor_Paint;
                        label.Refresh();
                    }
                    else
                    {
                        label.Paint += Label_Paint;
                        label.Refresh();
                    }
                }
            }

            this.lblX.Value = 0;
            this.lblY.Value = 0;
            txt.Focus();
            txt.LostFocus += this.TextBox_LostFocus;
            txt.BringToFront();
        }

        /// <summary>
        /// Replaces the editing TextBox with a free-text Label at the same spot and font, sized 20
        /// × 5 mm (160 × 40 px) whatever the text length. Tag "none_border" marks it as free text,
        /// which SetLabel stores as Border and GetLabel turns back into a double-click-editable
        /// item. The boxes are updated from the new Label before the TextBox is removed.
        /// </summary>
        private void TextBox_LostFocus(object sender, EventArgs e)
        {
            if (sender is TextBox txt)
            {
                Label vLabel = new Label
                {
                    Text = txt.Text,
                    Width = (int)(20f * this.pxwidth),
                    Height = (int)(5f * this.pxwidth),
                    AutoSize = false,
                    Padding = new Padding(3, 1, 1, 1),
                    BackColor = Color.White,
                    Location = txt.Location,
                    ImeMode = ImeMode.On,
                    Tag = "none_border",
                    Font = txt.Font

                };

                canvas.Controls.Add(vLabel);

                this.lblX.Value = PixelToMillimeter(vLabel.Location.X);
                this.lblY.Value = PixelToMillimeter(vLabel.Location.Y);
                this.lblHeight.Value = (decimal)PixelToMillimeter(vLabel.Height);
                this.lblWidth.Value = (decimal)PixelToMillimeter(vLabel.Width);
                canvas.Controls.Remove(txt);

                vLabel.MouseDown += this.Label_MouseDown;
                vLabel.MouseMove += this.Label_MouseMove;
                vLabel.MouseUp += this.Label_MouseUp;
                vLabel.Click += this.Label_Click;
                vLabel.DoubleClick += this.Label_DoubleClick;
                vLabel.BringToFront();

                #region Label框选

                pb.WireControl(vLabel);

                vLabel.SizeChanged += Label_SizeChanged;

                #endregion
            }
        }
        /// <summary>
        /// Switches a free-text item back to editing: a TextBox with the same text, width, position
        /// and font replaces the Label. When it loses focus, it becomes a new Label again through
        /// TextBox_LostFocus. Removing the handler before adding it leaves exactly one
        /// subscription.
        /// </summary>
        private void Label_DoubleClick(object sender, EventArgs e)
        {
            if (sender is Label lbd)
            {
                TextBox txt = new TextBox
                {
                    Text = lbd.Text,
                    Width = lbd.Width,
                    BackColor = Color.White,
                    Location = lbd.Location,
                    ImeMode = ImeMode.On,
                    Font = lbd.Font
                };

                canvas.Controls.Add(txt);

                this.lblX.Value = PixelToMillimeter(lbd.Location.X);
                this.lblY.Value = PixelToMillimeter(lbd.Location.Y);
                this.lblHeight.Value = txt.Height;
                this.lblWidth.Value = txt.Width;
                canvas.Controls.Remove(lbd);
                pb.Remove();
                txt.Focus();
                txt.LostFocus -= this.TextBox_LostFocus;
                txt.LostFocus += this.TextBox_LostFocus;
                txt.BringToFront();
            }
        }
        /// <summary>
        /// Removes every selected item and disables the style controls. With no selected item it
        /// shows a message instead. pb is cleared first.
        /// </summary>
        private void DeleteItem_Click(object sender, EventArgs e)
        {
            pb.Remove();
            bool state = true;
            foreach (Control c in this.canvas.Controls)
            {
                if (c is Label label && ((Label)c).BackColor == _selectBackColor)
                {
                    state = false;
                    canvas.Controls.Remove(c);

                    //取消选中字段
                    foreach (Control vControl in PANEL7.Controls)
                    {
                        if (vControl is CheckBox vCheckBox && vCheckBox.Tag.Equals(label.Tag))
                        {
                            ((CheckBox)vControl).Checked = false;
                            break;
                        }
                    }
                    EnabledAttribute(false);
                }
            }
            if (state)
            {
                new Messages("请先选中需要删除的文本", false).ShowDialog();
            }
        }

        #region 标签操作
        /// <summary>
        /// _isadd is false only when editing an existing template; while true, SaveLabel inserts a
        /// new record. TransfEvent is raised with the template ID after a successful save and when
        /// Exit_Click closes the form.
        /// </summary>
        bool _isadd = true;
        public event TransfDelegate TransfEvent;
        public delegate void TransfDelegate(string id);
        private void SaveLabel_Click(object sender, EventArgs e)
        {
            // The result is ignored; SaveLabel reports success or failure to the user itself.
            SaveLabel();
        }

        /// <summary>
        /// 保存标签
        /// </summary>
        /// <returns></returns>
        private bool SaveLabel()
        {
            // Validates the design, builds it with SetLabel and writes it. The checks require a
            // non-empty name, at least one canvas control, and no other template with the same
            // trimmed name. An existing record in edit mode is updated; otherwise the design is
            // inserted under a new upper-case GUID. On success it sets _Flag, raises TransfEvent,
            // confirms, and leaves through xLabel4_Click, which disposes this form.
            if (string.IsNullOrEmpty(this.txt_bq_mc.Text.Trim()))
            {
                new Messages("标签名称不能为空", false).ShowDialog();
                return false;
            }
            // Counts any control, so an open text box on its own passes this check.
            if (canvas.Controls.Count <= 0)
            {
                new Messages("不能保存空白标签", false).ShowDialog();
                return false;
            }

            Ts_LabelFormat labelModel = SetLabel();
            var item = Ts_LabelFormatBLL.GetItemById(labelModel.ID);

            // Excluding the template's own ID lets an edited template keep its name.
            if (Ts_LabelFormatBLL.Get().Where(a => a.Name == this.txt_bq_mc.Text.Trim() && a.ID != labelModel.ID).Count() > 0)
            {
                new Messages("标签名称不能重复", false).ShowDialog();
                return false;
            }

            long flag = 0;
            if (item != null && !_isadd)
            {
                if (Ts_LabelFormatBLL.Update(labelModel))
                {
                    flag = 1;
                }
            }
            else
            {
                // The new ID is also put in Tag, so later SetLabel lookups find this record.
                labelModel.ID = Guid.NewGuid().ToString().ToUpper();
                txt_bq_mc.Tag = labelModel.ID;
                flag = Ts_LabelFormatBLL.Add(labelModel);
            }
            if (flag > 0)
            {
                _Flag = true;
                if (TransfEvent != null) TransfEvent(labelModel.ID);
                new Messages("保存成功", false).ShowDialog();
                xLabel4_Click(null, null);
                return true;
            }
            else
            {
                new Messages("保存失败", false).ShowDialog();
            }
            return false;
        }

        /// <summary>
        /// Loads a template from an XML file into the canvas. The imported template takes the
        /// current template's ID when that record exists, otherwise a new GUID, and GetLabel then
        /// doubles its size strings in place. Nothing is stored until the user saves.
        /// </summary>
        private void LabelImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog
            {
                Filter = "标签文件(*.xml)|*.xml|所有文件|*.*", //设置要选择的文件的类型
                ValidateNames = true,//验证用户输入是否是一个有效的Windows文件名
                CheckPathExists = true,//验证路径的有效性
                CheckFileExists = true
            };

            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                string fileName = dlg.FileName; //获取完整路径+文件名
                Ts_LabelFormat labelModel = ReadLabelXML(fileName);
                var item = Ts_LabelFormatBLL.GetItemById(this.txt_bq_mc.Tag + "");
                if (item == null)
                {
                    labelModel.ID = Guid.NewGuid().ToString().ToUpper();
                }
                else
                {
                    labelModel.ID = item.ID;
                }
                GetLabel(labelModel);
            }
        }

        /// <summary>
        /// Builds the design with SetLabel and writes it with CreateLabelXML. The canvas must hold
        /// at least one control, and "*" is removed from the suggested file name because Windows
        /// file names cannot contain it.
        /// </summary>
        private void LabelExport_Click(object sender, EventArgs e)
        {
            if (canvas.Controls.Count <= 0)
            {
                new Messages("不能导出空白标签", false).ShowDialog();
                return;
            }

            SaveFileDialog saveDig = new SaveFileDialog
            {
                FileName = this.txt_bq_mc.Text.Replace("*", ""),
                Filter = "标签文件| *.xml"

            };

            if (saveDig.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                string fileName = saveDig.FileName;
                if (string.IsNullOrEmpty(fileName)) return;
                Ts_LabelFormat labelModel = SetLabel();

                //创建标签
                if (CreateLabelXML(fileName, labelModel))
                {
                    new Messages("标签导出成功", false).ShowDialog();
                }
                else
                {
                    new Messages("导出标签文件出错", false).ShowDialog();
                }
            }
        }
        #endregion
        /// <summary>
        /// Fills PANEL7 with one field button per entry. Each button's text is col_name, its Tag is
        /// the col_code that new items inherit, and its AccessibleName is the bm group. The white
        /// _BackColor set here is what Checkbox_CheckedChanged reads as "not yet on the canvas".
        /// The list is also kept in PANEL7.Tag.
        /// </summary>
        private void set_flp_pram(List<Ts_LabelTypeColumn> list)
        {
            FrmBaseExtension.RemoveControls(this.PANEL7);
            this.PANEL7.Tag = list;
            foreach (var item in list)
            {
                XLabel cb = new XLabel
                {
                    Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                    _Radius = 1,
                    _Border = 1,
                    _BackColor = Color.FromArgb(255, 255, 255),
                    _BorderColor = Color.FromArgb(228, 228, 228),
                    _ForeColor = Color.FromArgb(67, 67, 67),
                    Text = item.col_name ?? "",
                    Size = new Size(110, 40),
                    Margin = new Padding(10, 10, 0, 0),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Tag = item.col_code,
                    AccessibleName = item.bm
                };
                this.PANEL7.Controls.Add(cb);
                cb.Click += new EventHandler(this.Checkbox_CheckedChanged);
            }
        }

        /// <summary>
        /// Both size handlers recompute both dimensions and wait until both boxes hold integers, so
        /// a half-typed value leaves the canvas unchanged. For example, 50 mm becomes 400 px.
        /// </summary>
        private void txt_width_TextChanged(object sender, EventArgs e)
        {
            if (!int.TryParse(this.txt_height.Text, out int height) || !int.TryParse(this.txt_width.Text, out int width)) return;
            canvas.Height = MillimeterToPixel(height);
            canvas.Width = MillimeterToPixel(width);
        }

        private void txt_height_TextChanged(object sender, EventArgs e)
        {
            if (!int.TryParse(this.txt_height.Text, out int height) || !int.TryParse(this.txt_width.Text, out int width)) return;
            canvas.Height = MillimeterToPixel(height);
            canvas.Width = MillimeterToPixel(width);
        }

        /// <summary>
        /// Leaves the designer. A new FrmSettingLabel is put in MainController's static
        /// _FrmSetting, the main window redirects to it, and this form is disposed. SaveLabel also
        /// calls this after a successful save.
        /// </summary>
        private void xLabel4_Click(object sender, EventArgs e)
        {
            MainController mainController = new MainController();
            MainController._FrmSetting = new FrmSettingLabel();
            mainController.FrmMain.Redirect(mainController.FrmSetting);
            this.Dispose();
        }

        /// <summary>
        /// Reloads _labelModel after restoring its original size strings, because the previous
        /// GetLabel call doubled them in place. Without this, each reset would double the size
        /// again. The items come back from the unchanged Designfile.
        /// </summary>
        private void xLabel1_Click(object sender, EventArgs e)
        {
            using (var dialog = new Messages("确定恢复默认吗？", false, false, "确定", "取消", 5, true))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _labelModel.Width = _labelModel_w;
                    _labelModel.Height = _labelModel_h;
                    GetLabel(_labelModel);
                }
            }
        }

        /// <summary>
        /// PANEL3 is not a Label, so Label_Click treats this as a click on empty space: everything
        /// is deselected and the print settings panel shows. The style pass then finds no selection
        /// and changes nothing. Exceptions from either call are swallowed.
        /// </summary>
        private void PANEL3_Click(object sender, EventArgs e)
        {
            try
            {
                this.Label_Click(sender, null);
                this.LabelFont_NumericValueChanged(null, null);
            }
            catch (Exception) { }//解决文本框再次点击报错问题

        }
    }
}
