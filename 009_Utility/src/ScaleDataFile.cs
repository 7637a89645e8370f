/*
 * Describes one scale data record in a form that can be marshalled to and from unmanaged memory.
 * As a C# struct it has sequential layout, so field order is byte order: each int marshals as a
 * 4-byte integer and each byte array as an inline buffer of its SizeConst length. Initialize
 * allocates every array at that length, since a default instance leaves them null.
 */
using System.Runtime.InteropServices;

namespace Utility
{
    /// <summary>
    /// With default packing the record takes 184 bytes: 32 ints give 128, the five arrays give
    /// 10+16+12+12+4 = 54, and two padding bytes follow T_Bar_Fix_L_Data.
    /// </summary>
    public struct ScaleDataFile
    {
        [MarshalAs(UnmanagedType.I4)]
        public int RecordNo;       // 记录号

        [MarshalAs(UnmanagedType.I4)]
        public int RecSize;        // 记录长度

        [MarshalAs(UnmanagedType.I4)]
        public int Dept;        // 部门

        [MarshalAs(UnmanagedType.I4)]
        public int Rct_Shop;        // 小票店号

        [MarshalAs(UnmanagedType.I4)]
        public int Lbl_Shop;        // 标签店号

        [MarshalAs(UnmanagedType.I4)]
        public int Preset_Key;        // 预设键

        [MarshalAs(UnmanagedType.I4)]
        public int Scale_Code;        // 秤号

        [MarshalAs(UnmanagedType.I4)]
        public int I_Lbl_Format;        // 内码标签格式
        [MarshalAs(UnmanagedType.I4)]
        public int T_Lbl_Format;        // 条码标签格式

        [MarshalAs(UnmanagedType.I4)]
        public int I_Bar_Barcode;        // 内码条码-是否打印条码
        [MarshalAs(UnmanagedType.I4)]
        public int I_Bar_R_Data;        // 内码条码-相同项剔除除位数
        [MarshalAs(UnmanagedType.I4)]
        public int I_Bar_R_Price_Data;        // 内码条码-打印价格，去除除位数
        [MarshalAs(UnmanagedType.I4)]
        public int I_Bar_Flag;        // 内码条码-标识

        [MarshalAs(UnmanagedType.I4)]
        public int T_Barcode;        // 条码条码-是否打印条码
        [MarshalAs(UnmanagedType.I4)]
        public int T_Bar_L_Data;        // 条码条码-8首位取补码数
        /// <summary>
        /// Occupies offsets 60 to 69 after fifteen ints, so the next int is aligned to offset 72.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] T_Bar_Fix_L_Data;        // 条码条码-固定补码数
        [MarshalAs(UnmanagedType.I4)]
        public int T_Bar_Flag;        // 条码条码-5首位取4码标识      
        [MarshalAs(UnmanagedType.I4)]
        public int T_Bar_R_Data;        // 条码条码-相同项剔除除位数      
        [MarshalAs(UnmanagedType.I4)]
        public int T_Bar_Prt_Rct;        // 条码条码-是否打印小票      
        [MarshalAs(UnmanagedType.I4)]
        public int Prt_Bar_F1;        // 打印条码F1位数

        /// <summary>
        /// Starts at offset 88 as a fixed 16-byte buffer and ends on a 4-byte boundary, so no
        /// padding follows.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Last_Act_Date; // 最后处理时间
        [MarshalAs(UnmanagedType.I4)]
        public int Plu_Call_Low;        // PLU 呼叫键下限
        [MarshalAs(UnmanagedType.I4)]
        public int Plu_Call_Upper;        // PLU 呼叫键上限
        [MarshalAs(UnmanagedType.I4)]
        public int Apc_Date;        //计量日期
        /// <summary>
        /// Ethernet_Addr and Ip_Addr are fixed 12-byte buffers at offsets 116 and 128.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] Ethernet_Addr;  // 以太网地址
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] Ip_Addr;        // IP地址
        [MarshalAs(UnmanagedType.I4)]
        public int Thermal_Hd_Usage_Ctr;     // 热敏头使用次数       
        /// <summary>
        /// Takes four bytes at offset 144, after Thermal_Hd_Usage_Ctr at 140; nine ints follow and
        /// end the record at 184.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Version_Num_Main;       // 版本号        
        [MarshalAs(UnmanagedType.I4)]
        public int Number_Plu;       // PLU个数        
        [MarshalAs(UnmanagedType.I4)]
        public int Ram_Size;         // RAM大小        
        [MarshalAs(UnmanagedType.I4)]
        public int Preset_Group;     // 预设组        
        [MarshalAs(UnmanagedType.I4)]
        public int Rct_Sp;       // 小票超时        
        [MarshalAs(UnmanagedType.I4)]
        public int Program_Update_Chk;        // 程序升级检查        
        [MarshalAs(UnmanagedType.I4)]
        public int Mainboard_Type;    // 主板类型        
        [MarshalAs(UnmanagedType.I4)]
        public int Plu_Remain;    // PLU剩余         
        [MarshalAs(UnmanagedType.I4)]
        public int Data_Update_Date;        // 数据上传日期     
        [MarshalAs(UnmanagedType.I4)]
        public int Data_Update_Time;        // 数据上传时间  

        public void Initialize()
        {
            // Each array gets exactly its SizeConst length. An array of a different length makes
            // marshalling to unmanaged memory fail, so any later replacement must keep the same
            // size.
            T_Bar_Fix_L_Data = new byte[10];
            Last_Act_Date = new byte[16];
            Ethernet_Addr = new byte[12];
            Ip_Addr = new byte[12];           
            Version_Num_Main = new byte[4];
        }
    }
}
