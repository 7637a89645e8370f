/*
 * Holds the application-wide theme choice in a static field and turns it into a Skin color set.
 * Reading Theme while it is unset sets it to Default. GetColor switches on the theme and builds a
 * new Skin on every access, so callers get separate objects, and a later change to Theme affects
 * only later reads. The Green and Default palettes differ only in button background color.
 */
using static JalriMex.CcTool.Model.Enums;
using System.Drawing;

namespace JalriMex.CcTool.Utility
{
    public class UIConfig : BaseUtil
    {
        /// <summary>
        /// This field is public, so code can set it directly without going through the Theme
        /// setter.
        /// </summary>
        public static Theme? _Theme;

        public static Theme? Theme
        {
            get
            {
                // Setting Theme to null makes the next read return Default again.
                if (!_Theme.HasValue)
                {
                    _Theme = JalriMex.CcTool.Model.Enums.Theme.Default;
                }

                return _Theme;
            }
            set
            {
                _Theme = value;
            }
        }

        /// <summary>
        /// 全局UI颜色
        /// </summary>
        public static Skin GetColor
        {
            get
            {
                // Any value other than Green, including values not named here, falls through to
                // the Default palette.
                switch (Theme)
                {
                    case JalriMex.CcTool.Model.Enums.Theme.Green:
                        return new Skin()
                        {
                            //头部
                            HeadBackColor = Color.White,
                            HeadFontColor = Color.FromArgb(51, 51, 51),

                            //主体
                            BackColor = Color.White,
                            FontColor = Color.FromArgb(51, 51, 51),

                            //按钮
                            BtnBackColor = Color.FromArgb(36, 173, 142),
                            BtnFontColor = Color.White
                        };

                    case JalriMex.CcTool.Model.Enums.Theme.Default:
                    default:
                        return new Skin()
                        {
                            //头部
                            HeadBackColor = Color.White,
                            HeadFontColor = Color.FromArgb(51, 51, 51),

                            //主体
                            BackColor = Color.White,
                            FontColor = Color.FromArgb(51, 51, 51),

                            //按钮
                            BtnBackColor = Color.FromArgb(32, 119, 198),
                            BtnFontColor = Color.White
                        };
                }
            }
        }
    }

    /// <summary>
    /// 皮肤类
    /// </summary>
    public class Skin
    {
        /// <summary>
        /// Skin has no defaults of its own, so colors left unset stay Color.Empty.
        /// </summary>
        public Color HeadBackColor { get; set; }
        public Color HeadFontColor { get; set; }
        public Color BackColor { get; set; }
        public Color FontColor { get; set; }
        public Color BtnBackColor { get; set; }
        public Color BtnFontColor { get; set; }
    }
}
