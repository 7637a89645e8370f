using System.Runtime.InteropServices;

namespace Utility
{
    /// <summary>
    /// 条码秤（rtscaledrv）下传的 PLU 商品记录，DZCAPI.rtscaleTransferPLUCluster 按数组传入
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct PLU
    {
        public string Name;        // 商品名称
        public int LFCode;         // 商品生鲜码
        public string Code;        // 商品代码
        public int BarCode;        // 条码类型
        public int UnitPrice;      // 单价（分）
        public int WeightUnit;     // 重量单位
        public int Deptment;       // 部门
        public double Tare;        // 皮重
        public int ShlefTime;      // 保质期
        public int PackageType;    // 包装类型
        public double PackageWeight; // 包装重量
        public int Tolerance;      // 容差
        public byte Message1;      // 留言1
        public byte Reserved;      // 保留
        public short Reserved1;    // 保留
        public byte Message2;      // 留言2
        public byte Reserved2;     // 多条码
        public byte MultiLabel;    // 条码交替
        public byte Rebate;        // 折扣
        public int Account;        // 计数
    }
}
