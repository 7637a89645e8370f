/*
 * Holds static settings shared across the program: login state, request-signing and terminal
 * constants, display defaults and decimal precision. Readonly fields are fixed when the type
 * initialises. LoginInfo and the digit counts can be changed at run time, and every reader sees
 * the change.
 */
using JalriMex.ERP.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace JalriMex.ERP.Utility
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public class Global
    {
        /// <summary>
        /// 当前登录信息
        /// </summary>
        public static LoginAccount LoginInfo { get; set; } = new LoginAccount();

        /// <summary>
        /// 登录签名密钥
        /// </summary>
        public static readonly string SignKey = "YOUR_SIGN_KEY";

        /// <summary>
        /// 零售终端类型（后台）
        /// </summary>
        public static readonly string Lszd_type = "2";

        /// <summary>
        /// 调价类型
        /// </summary>
        public static readonly object Tj_type = new Dictionary<string, object>
        {
            { "all", "全部" },
            { "ls", "零售价" },
            { "jh", "进货价" },
            { "ps", "配送价" },
            { "pf", "批发价" }
        };

        /// <summary>
        /// 屏幕宽度
        /// </summary>
        public static readonly int sw = Screen.PrimaryScreen.Bounds.Width;

        /// <summary>
        /// 升级程序路径
        /// </summary>
        public static readonly string AuxiliaryToolUpdate = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AuxiliaryToolUpdate.exe");

        /// <summary>
        /// 默认字体
        /// </summary>
        public static readonly string DefaultFontName = "微软雅黑";
        /// <summary>
        /// Used as a size in points when building a Font with DefaultFontName.
        /// </summary>
        public static readonly float DefaultFontSize = 14F;
        public static readonly Color DefaultForeColor = Color.FromArgb(51, 51, 51);

        /// <summary>
        /// 小数位（单价、数量、金额、折扣）
        /// </summary>
        public static int dj_digit = 2;
        /// <summary>
        /// These counts are plain statics, not readonly, so code elsewhere may change the precision
        /// used for quantity, amount and discount.
        /// </summary>
        public static int sl_digit = 2;
        public static int je_digit = 2;
        public static int zk_digit = 2;
    }
}
