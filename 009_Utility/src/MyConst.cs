/*
 * Holds shared data shapes and constants with no logic of their own. SMDiscount is laid out for
 * marshalling to unmanaged code, while ScaleAccount is an ordinary managed struct holding one
 * weighing record. TextInputType names input-restriction modes with display labels,
 * UpdateLayerWindowParameter carries flags for the Win32 UpdateLayeredWindow call, and
 * WndProcDelegate matches the window-procedure signature.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Utility
{
    #region 折扣-SMDiscount
    /// <summary>
    /// Sequential layout with every field marshalled as a 4-byte integer gives a native block of
    /// ten ints, 40 bytes, in declaration order; reordering, adding or retyping a field changes
    /// what the unmanaged side reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SMDiscount
    {
        /// <summary>
        /// 开始日期
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int StartDate;
        /// <summary>
        /// 开始时间
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int StartTime;
        /// <summary>
        /// 结束日期
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int EndDate;
        /// <summary>
        /// 结束时间
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int EndTime;
        /// <summary>
        /// 用量1
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int FirstLIM;
        /// <summary>
        /// 用量1时间
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int Within1stLIM;
        /// <summary>
        /// 用量2
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int SecondLIM;
        /// <summary>
        /// 用量2时间
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int Within2ndLIM;
        /// <summary>
        /// 1-电量比例,2-时间比例,3-电量时间比例,4-常量
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int DisType;
        /// <summary>
        /// 折扣
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int MarkDown;
    }
    #endregion

    #region 称重帐户表-ScaleAccount
    /// <summary>
    /// As a struct it is copied on each assignment or by-value argument, so setting a field on a
    /// copy leaves the original unchanged.
    /// </summary>
    public struct ScaleAccount
    {
        //柜号
        public int UserID;
        //柜名
        public string Name;
        //品名编号
        public int LFCode;
        //单价
        public double UnitPrice;
        //计重单位
        public int WeightUnit;
        //合计金额
        public double TotalPrice;
        //称重（重量、数量）
        public double Weight;
        //称重使用时间
        public double SaleTime;
        //折扣
        public int Rebate;
        //接入时间
        public double OnlineTime;
        //计量是数量时，使用的数量
        public int Quantity;
    }
    #endregion

    #region 输入类型(.TextInputExtension:非负数输入扩展方法,使用示例xxxTextBox.SetOnlyNumber())
    /// <summary>
    /// 输入类型
    /// </summary>
    public enum TextInputType
    {
        /// <summary>
        /// Each value is a distinct power of two, 1 through 64, so values can be combined with
        /// bitwise OR and tested bit by bit.
        /// </summary>
        [Description("不控制输入")]
        NotControl = 1,

        [Description("任意数字")]
        Number = 2,

        [Description("非负数")]
        UnsignNumber = 4,

        [Description("正数")]
        PositiveNumber = 8,

        [Description("整数")]
        Integer = 16,

        [Description("非负整数")]
        PositiveInteger = 32,

        [Description("正则验证")]
        Regex = 64
    }
    #endregion


    /// <summary>
    /// UpdateLayeredWindow 参数常量
    /// </summary>
    public static class UpdateLayerWindowParameter
    {
        /// <summary>
        /// Win32 flag: treat the crKey colour as transparent.
        /// </summary>
        public const Int32 ULW_COLORKEY = 0x00000001;
        /// <summary>
        /// Win32 flag: blend using the BLENDFUNCTION passed as pblend.
        /// </summary>
        public const Int32 ULW_ALPHA = 0x00000002;
        /// <summary>
        /// Win32 flag: draw the window opaque.
        /// </summary>
        public const Int32 ULW_OPAQUE = 0x00000004;
        /// <summary>
        /// Win32 flag for UpdateLayeredWindowIndirect: the call fails if the window size would
        /// change.
        /// </summary>
        public const Int32 ULW_EX_NORESIZE = 0x00000008;
    }



    /// <summary>
    /// 类似WndProc的消息处理委托
    /// </summary>
    /// <param name="hWnd"></param>
    /// <param name="msg"></param>
    /// <param name="wParam"></param>
    /// <param name="lParam"></param>
    /// <returns></returns>
    public delegate IntPtr WndProcDelegate(IntPtr hWnd, uint msg , IntPtr wParam , IntPtr lParam);

}
