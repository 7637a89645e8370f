/*
 * Paints a header logo: a 30-pixel icon followed by the localized product title in white, with any
 * '®' drawn in a smaller font. The title text and icon are picked from PUtil.NAME and PUtil.TYPE
 * on every paint. The control then resizes its own width to fit the measured text, and the
 * finished title is also copied into the parent form's caption. Nothing is drawn at design time.
 */
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.UI.Properties;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 自定义控件
    /// </summary>
    public class LogoEx : UserControl
    {
        /// <summary>
        /// Only read by Dispose. InitializeComponent below never assigns it, so it stays null
        /// unless it is set elsewhere.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 初始化自定义控件
        /// </summary>
        public LogoEx()
        {
            InitializeComponent();
            // All drawing happens in this handler, which the base control raises after its
            // transparent background has been painted.
            Paint += LogoEx_Paint;
        }

        /// <summary>
        /// 自定义绘图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LogoEx_Paint(object sender, PaintEventArgs e)
        {
            if (!DesignMode)
            {
                Graphics graphics = e.Graphics;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                // The private font gets the control's font size truncated to int. That is 26 with
                // the pixel font set in InitializeComponent.
                Font font = SystemUtil.GetPrivateFont((int)Font.Size);
                var text = ReflectUtil.GetDescription(PUtil.TYPE).ToLang();
                var color = Color.White;
                Bitmap icon = Resources.logo;

                // The combined LHY and CYVIBEX test must stay before the plain CYVIBEX branch. Otherwise
                // that case would get logo2 and keep the original name in the text.
                if (PUtil.NAME == PNAME.LHY && PUtil.TYPE == PTYPE.CYVIBEX)
                {
                    var orgName = ReflectUtil.GetDescription(PNAME.CYVIBEX);
                    var newName = ReflectUtil.GetDescription(PUtil.NAME);
                    text = text.Replace(orgName, newName);
                    icon = Resources.logo3;
                }
                else if (PUtil.TYPE == PTYPE.CYVIBEX)
                {
                    icon = Resources.logo2;
                }

                // The icon is scaled to 30x30 and centred vertically. With the default height of
                // 30, the top is (30 - 30) / 2 = 0.
                graphics.DrawImage(icon, 0, (Height - 30) / 2, 30, 30);

                char charLogo = '®';
                // Splitting on '®' and inserting it back at index 1 turns "A®B" into ["A", "®",
                // "B"], so the mark can be drawn on its own. Only one mark is restored, right
                // after the first piece.
                List<string> words = text.Split(charLogo).ToList();
                if (words.Count > 1)
                {
                    words.Insert(1, charLogo.ToString());
                }

                float left_logo = 30;//header字符起始位置
                Rectangle bgRectangle = new Rectangle(0, 0, Width, Height);

                SizeF sf = graphics.MeasureString(text, font);
                // The width is recomputed from the whole text on every paint. It adds 40 pixels,
                // which covers the 30-pixel icon offset plus 10 more.
                Width = bgRectangle.Width = (int)sf.Width + 40;//自动计算header字符总宽度
                foreach (var word in words)
                {
                    RectangleF rectangleF = new RectangleF();
                    var wordSize = graphics.MeasureString(word, font);
                    rectangleF.Size = wordSize;
                    if (word == charLogo.ToString())
                    {
                        // The mark is positioned using the height of the whole text rather than
                        // its own small size, so it sits higher than the surrounding words. The +3
                        // matches the shift applied to ordinary pieces.
                        float header_y = bgRectangle.Y + (bgRectangle.Height - sf.Height) / 2 + 3;
                        rectangleF.Location = new PointF(left_logo, header_y);
                        Font smallFont = new Font("Arial", 13, FontStyle.Regular, GraphicsUnit.Pixel);
                        // The measured size is replaced by a fixed 14x14 box, and the cursor
                        // advances by exactly 14.
                        rectangleF.Size = new SizeF(14, 14);
                        graphics.DrawString(word, smallFont, new SolidBrush(color), rectangleF);
                        left_logo += rectangleF.Size.Width;
                    }
                    else
                    {
                        float word_y = bgRectangle.Y + (bgRectangle.Height - wordSize.Height) / 2 + 3;
                        rectangleF.Location = new PointF(left_logo, word_y);

                        //解决斜体被遮挡问题
                        if (word == words.Last())
                        {
                            rectangleF.Width += 10;
                        }
                        // Each following piece starts 4 pixels before this one's measured right
                        // edge, which trims the padding MeasureString adds. words.Last() is
                        // compared by value, so in "A®A" both "A" pieces get the extra 10 pixels.
                        graphics.DrawString(word, font, new SolidBrush(color), rectangleF);
                        //解决斜体被遮挡问题
                        left_logo += rectangleF.Size.Width - 4;
                    }
                }

                //必须放在这里，不能放在自定义事件中
                if (ParentForm != null)
                {
                    // The caption is reassigned on every repaint, so it follows any change in the
                    // PUtil values at the next paint.
                    ParentForm.Text = text;
                }
            }
        }

        /// <summary>
        /// 自动回收资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is from Dispose() rather
            // than a finalizer, and only if it was ever assigned.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化自定义控件
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LogoEx
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Font = new Font("微软雅黑", 26F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "LogoEx";
            this.Size = new Size(280, 30);
            this.DoubleBuffered = true;
            this.ResumeLayout(false);
        }
    }
}
