/*
 * Flat report row whose property names are the column captions themselves, with every value held
 * as a string. It adds purchase amount, gross profit and margin columns that CpxshzModel lacks,
 * and has no tax columns.
 */
using System.Windows.Forms;

namespace Model
{
    public class CpxshzModelAR
    {
        public string 序号 { get; set; }
        public string 商品编码 { get; set; }
        public string 商品分类 { get; set; }
        public string 商品名称 { get; set; }
        public string 规格 { get; set; }
        public string 条码 { get; set; }
        public string 单位 { get; set; }
        public string 数量 { get; set; }
        public string 应收金额 { get; set; }
        public string 折扣金额 { get; set; }
        public string 实收金额 { get; set; }
        public string 进货金额 { get; set; }
        public string 毛利 { get; set; }
        public string 毛利率 { get; set; }
        public string 零售金额 { get; set; }
    }
}
