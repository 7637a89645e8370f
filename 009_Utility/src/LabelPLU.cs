using System;

namespace Utility
{
	/// <summary>
	/// LabelPLU 的摘要说明。
	/// </summary>
	public class LabelPLU
	{
		/// <summary>
		/// This is a class, so an array of it is marshalled as an array of object references, not
		/// as inline structs.
		/// </summary>
		public string Name;      //	商品名称
		public Int64 LFCode;     //  商品宽带码
		public String Code;      // 	商品代码
		public int BarCode;      //	条码类型 条码类型编号 0代表没有条码或者户条码
		public long UnitPrice;   // 	商品单价
		public int WeightUnit;   //	重量单位 kg
		public int Deptment;     //	部门
		public double Tare;      //	皮重
		public Int64 ShlefTime;  //	保质期
		public Int64 PackageType;//	包装类型
		public double PackageWeight; // 包装重量
		public Int64 Tolerance; // 容差
		/// <summary>
		/// C# char is two bytes (UTF-16), so these fields are wider than a one-byte C char.
		/// </summary>
		public char Message1; // 留言1
		public char Reserved; //保留
		public short Reserved1; //保留
		public char Message2; // 留言 2
		public char Reserved2; // 多条码
		public char MultiLabel; // 条码交替
		public char Rebate; //返利
		public Int64 Account; // 计数 称重时所需已有多少个

		/// <summary>
		/// An empty constructor leaves every field at its default: null strings and zero numbers.
		/// </summary>
		public LabelPLU()
		{
		}
	}
}
